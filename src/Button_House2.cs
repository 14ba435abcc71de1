/*
 * Lifts the button on a click, with its play object and pointer shown, and drops it on the next
 * click. Lifting it lowers each of the six listed sibling types whose unlock flag is set. stayup
 * follows the finished tween, not the click, so it flips 0.4 s after each move begins.
 */
using UnityEngine;
using DG.Tweening;

public class Button_House2 : MonoBehaviour
{
		public GameObject House2Button, house2Play;
		public GameObject pointer;
		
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
				// Rises from (-1, -74, -17) to (-1, -50, -17). Both x and z are written too, since
				// DOMove sets the full position.
				House2Button.transform.DOMove (new Vector3 (-1, -50f, -17f), 0.4f).OnComplete(onstay);
						Singleton<SoundManager> .GetInstance () .MakeClickSound ();
						house2Play.SetActive (true);
						pointer.SetActive (true);

						// movedown on a sibling that is already down still re-tweens it and hides
						// its objects.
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
						if (Button_Mountain.isunlock == true)
								FindObjectOfType<Button_Mountain> ().movedown ();
				}
		}
		
		public void movedown ()
		{
			// Starts the 0.4 s drop; offstay clears stayup only when it ends.
			House2Button.transform.DOMove (new Vector3 (-1, -74f, -17f), 0.4f).OnComplete(offstay);
				house2Play.SetActive (false);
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
