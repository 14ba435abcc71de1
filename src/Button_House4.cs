/*
 * Raises the button with a click and lowers it with the next, switching its play object and
 * pointer on and off to match. On the way up it plays a click sound and lowers every unlocked
 * button among the listed other types. The position state is stayup, set by the completion
 * callbacks of the 0.4 s move tweens, and OnMouseDown reads it.
 */
using UnityEngine;
using DG.Tweening;

public class Button_House4 : MonoBehaviour
{
		public GameObject House4Button, house4Play;
		public GameObject pointer;
		
		/// <summary>
		/// During either tween this still holds the previous end state. For example, it stays false
		/// for the whole 0.4 s rise.
		/// </summary>
		private bool stayup;
		/// <summary>
		/// Static: unlocking applies to the type, not to a single instance.
		/// </summary>
		public static bool isunlock = false;
		/// <summary>
		/// Sets the flag only; it does not move or show anything.
		/// </summary>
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
				// Rises from y -74 to -50 at fixed x -1 and z 36.
				House4Button.transform.DOMove (new Vector3 (-1, -50f, 36f), 0.4f).OnComplete(onstay);
						Singleton<SoundManager> .GetInstance () .MakeClickSound ();
						house4Play.SetActive (true);
						pointer.SetActive (true);
						// Every type here is checked independently, so any mix of unlocked
						// siblings is lowered.
						if (Button_House1.isunlock == true)
								FindObjectOfType<Button_House1> ().movedown ();
						if (Button_Temple.isunlock == true)
								FindObjectOfType<Button_Temple> ().movedown ();
						if (Button_CityHall.isunlock == true)
								FindObjectOfType<Button_CityHall> ().movedown ();
						if (Button_Condo1.isunlock == true)
								FindObjectOfType<Button_Condo1> ().movedown ();
						if (Button_Kindergarten.isunlock == true)
								FindObjectOfType<Button_Kindergarten> ().movedown ();
						if (Button_Building1.isunlock == true)
								FindObjectOfType<Button_Building1> ().movedown ();
						if (Button_Dock.isunlock == true)
								FindObjectOfType<Button_Dock> ().movedown ();
						if (Button_PizzaStore.isunlock == true)
								FindObjectOfType<Button_PizzaStore> ().movedown ();
						if (Button_Condo2.isunlock == true)
								FindObjectOfType<Button_Condo2> ().movedown ();
						if (Button_House3.isunlock == true)
								FindObjectOfType<Button_House3> ().movedown ();
						if (Button_Building2.isunlock == true)
								FindObjectOfType<Button_Building2> ().movedown ();
						if (Button_Hotel.isunlock == true)
								FindObjectOfType<Button_Hotel> ().movedown ();
						if (Button_Hospital.isunlock == true)
								FindObjectOfType<Button_Hospital> ().movedown ();
						if (Button_Building3.isunlock == true)
								FindObjectOfType<Button_Building3> ().movedown ();
				}
		}
		
		public void movedown ()
		{
			// Callers from other buttons rely on this having no guard, so it lowers House4 even if
			// stayup is false.
			House4Button.transform.DOMove (new Vector3 (-1, -74f, 36f), 0.4f).OnComplete(offstay);
				house4Play.SetActive (false);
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
				// Ensures the first click goes through moveup.
				stayup = false;
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}
}
