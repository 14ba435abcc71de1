/*
 * Moves the button up on one click and back down on the next, and only while it is up are its play
 * object and pointer active. Going up first plays the click sound, then lowers every listed
 * sibling type whose static unlock flag is set. Tween completion callbacks record the finished
 * position in stayup, and OnMouseDown reads it to choose up or down.
 */
using UnityEngine;
using DG.Tweening;

public class Button_Hotel : MonoBehaviour
{
		public GameObject HotelButton, hotelPlay;
		public GameObject pointer;
		
		/// <summary>
		/// True only after the rise tween has finished, and false again once the lowering tween
		/// ends.
		/// </summary>
		private bool stayup;
		/// <summary>
		/// Shared by all instances of this class. FindObjectOfType in other buttons is reached only
		/// when this flag is true.
		/// </summary>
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
			// Target (-51, -50, -25): from the lowered y of -74 the button climbs 24 units in 0.4
			// s.
			HotelButton.transform.DOMove (new Vector3 (-51, -50f, -25f), 0.4f).OnComplete(onstay);
						Singleton<SoundManager> .GetInstance () .MakeClickSound ();
						hotelPlay.SetActive (true);
						pointer.SetActive (true);
						// Each check reads a static flag, and each FindObjectOfType call lowers
						// the first instance of that type it finds.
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
						if (Button_House4.isunlock == true)
								FindObjectOfType<Button_House4> ().movedown ();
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
						// Hospital lowers Hotel in the same way. Because movedown is one-way,
						// neither call triggers the other's moveup.
						if (Button_Hospital.isunlock == true)
								FindObjectOfType<Button_Hospital> ().movedown ();
						if (Button_Building3.isunlock == true)
								FindObjectOfType<Button_Building3> ().movedown ();
				}
		}
		
		public void movedown ()
		{
			// Hides the play object and pointer immediately, while stayup becomes false only 0.4 s
			// later, in offstay.
			HotelButton.transform.DOMove (new Vector3 (-51, -74f, -25f), 0.4f).OnComplete(offstay);
				hotelPlay.SetActive (false);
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
				// Sets stayup false at scene start, so the first click raises the button.
				stayup = false;
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}
}
