/*
 * Toggles the button between a lowered and a raised position on each click, showing its play
 * object and pointer while it is raised. Raising it lowers each unlocked button of the six listed
 * sibling types through their movedown. stayup changes only when a move tween completes.
 */
using UnityEngine;
using DG.Tweening;

public class Button_Fountain : MonoBehaviour
{
		public GameObject FountainButton, fountainPlay;
		public GameObject pointer;
		
		/// <summary>
		/// Stays false until the rise tween completes, so a click during the 0.4 s rise still calls
		/// moveup.
		/// </summary>
		private bool stayup;
		public static bool isunlock = false;
		public static void unlock ()
		{
				isunlock = true;
		}
		
		
		
		
		
		public void OnMouseDown ()
		{
				if (stayup == false) {
						moveup ();
				} else {
						movedown ();
				}		
		}
		
		public void moveup ()
		{
		if (stayup == false) {
			FountainButton.transform.DOMove (new Vector3 (-1, -50f, 47f), 0.4f).OnComplete(onstay);
						Singleton<SoundManager> .GetInstance () .MakeClickSound ();
						fountainPlay.SetActive (true);
						pointer.SetActive (true);

						// A sibling is lowered only if its static flag is set. movedown never
						// calls moveup, so these calls cannot cascade back here.
						if (Button_Pond.isunlock == true)
								FindObjectOfType<Button_Pond> ().movedown ();
						if (Button_LightHouse.isunlock == true)
								FindObjectOfType<Button_LightHouse> ().movedown ();
						if (Button_Pension.isunlock == true)
								FindObjectOfType<Button_Pension> ().movedown ();
						if (Button_CampTown.isunlock == true)
								FindObjectOfType<Button_CampTown> ().movedown ();
						if (Button_House2.isunlock == true)
								FindObjectOfType<Button_House2> ().movedown ();
						if (Button_Mountain.isunlock == true)
								FindObjectOfType<Button_Mountain> ().movedown ();
				}
		}
		
		public void movedown ()
		{
			FountainButton.transform.DOMove (new Vector3 (-1, -74f, 47f), 0.4f).OnComplete(offstay);
				fountainPlay.SetActive (false);
				pointer.SetActive (false);
		}
		public void offstay ()
		{
				stayup = false;
		}
		public void onstay ()
		{
				stayup = true;
		}
		
		// Use this for initialization
		void Start ()
		{
				stayup = false;
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}
}
