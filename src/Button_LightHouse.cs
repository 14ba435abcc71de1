/*
 * Shows its play object and pointer by raising the button on a click, and hides them by lowering
 * it on the next click. Raising it lowers each unlocked button of the six listed sibling types.
 * stayup reflects only finished tweens and picks the next click's direction.
 */
using UnityEngine;
using DG.Tweening;

public class Button_LightHouse : MonoBehaviour
{
		public GameObject LighthouseButton, lighthousePlay;
		public GameObject pointer;
		
		/// <summary>
		/// onstay sets this true after the rise; offstay sets it false after the drop.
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
				// Targets (-2, -50, 13), 24 units above the lowered y of -74, over 0.4 s.
				LighthouseButton.transform.DOMove (new Vector3 (-2, -50f, 13f), 0.4f).OnComplete(onstay);
						Singleton<SoundManager> .GetInstance () .MakeClickSound ();
						lighthousePlay.SetActive (true);
						pointer.SetActive (true);

						// Only siblings whose static isunlock is true are looked up; the rest are
						// skipped.
						if (Button_Fountain.isunlock == true)
								FindObjectOfType<Button_Fountain> ().movedown ();
						if (Button_Pond.isunlock == true)
								FindObjectOfType<Button_Pond> ().movedown ();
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
			// Lowers without checking stayup, so other buttons can call it at any time.
			LighthouseButton.transform.DOMove (new Vector3 (-2, -74f, 13f), 0.4f).OnComplete(offstay);
				lighthousePlay.SetActive (false);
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
