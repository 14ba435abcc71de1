/*
 * Clicks alternate the button between raised and lowered, and its play object and pointer are
 * visible only while it is raised. Raising also lowers every unlocked button among the six listed
 * sibling types. stayup, set by the move tweens' completion callbacks, tells OnMouseDown which way
 * to go.
 */
using UnityEngine;
using DG.Tweening;

public class Button_Mountain : MonoBehaviour
{
		public GameObject MountainButton, mountainPlay;
		public GameObject pointer;
		
		/// <summary>
		/// Becomes true only after the 0.4 s rise has finished.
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
				// Rises from (27, -74, 35) to (27, -50, 35); onstay runs at the end.
				MountainButton.transform.DOMove (new Vector3 (27, -50f, 35f), 0.4f).OnComplete(onstay);
						Singleton<SoundManager> .GetInstance () .MakeClickSound ();
						mountainPlay.SetActive (true);
						pointer.SetActive (true);

						// Each lowered sibling hides its own play object and pointer in its
						// movedown.
						if (Button_Fountain.isunlock == true)
								FindObjectOfType<Button_Fountain> ().movedown ();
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
				}
		}
		
		public void movedown ()
		{
			// Drops back to y -74. stayup turns false only when this tween completes.
			MountainButton.transform.DOMove (new Vector3 (27, -74f, 35f), 0.4f).OnComplete(offstay);
				mountainPlay.SetActive (false);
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
