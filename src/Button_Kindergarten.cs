/*
 * Toggles the button up and down on clicks, with its play object and pointer active only in the
 * raised position. Going up plays the click sound and lowers each unlocked button of the other
 * listed types. Because stayup is set in the tweens' OnComplete callbacks, the toggle direction
 * follows where the last finished tween left the button.
 */
using UnityEngine;
using DG.Tweening;

public class Button_Kindergarten : MonoBehaviour
{
	public GameObject KindergartenButton, kindergartenPlay;
	public GameObject pointer;
	

	/// <summary>
	/// false = lowered or not yet finished rising; true = finished rising and not yet lowered.
	/// </summary>
	private bool stayup;
	public static bool isunlock = false;
	public static void unlock ()
	{
		isunlock = true;
	}
	

	/// <summary>
	/// The first click after Start raises; the click after the rise completes lowers.
	/// </summary>
	public void OnMouseDown ()
	{
		if (stayup == false) {
			moveup ();
		}else {
			movedown ();
		}		
	}

	public void moveup ()
	{
		if (stayup == false) {
			// Moves to (-31, -50, 46); the lowered spot in movedown is (-31, -74, 46).
			KindergartenButton.transform.DOMove (new Vector3 (-31, -50f, 46f), 0.4f).OnComplete(onstay);
			Singleton<SoundManager>.GetInstance().MakeClickSound();
			kindergartenPlay.SetActive(true);
			pointer.SetActive(true);
			// Kindergarten is left out, since this button is the one going up; the remaining
			// listed types are lowered if unlocked.
			if(Button_House1.isunlock==true)
				FindObjectOfType<Button_House1>().movedown();
			if(Button_Temple.isunlock==true)
				FindObjectOfType<Button_Temple>().movedown();
			if(Button_CityHall.isunlock==true)
				FindObjectOfType<Button_CityHall>().movedown();
			if(Button_Condo1.isunlock==true)
				FindObjectOfType<Button_Condo1>().movedown();
			if(Button_House4.isunlock==true)
				FindObjectOfType<Button_House4>().movedown();
			if(Button_Building1.isunlock==true)
				FindObjectOfType<Button_Building1>().movedown();
			if(Button_Dock.isunlock==true)
				FindObjectOfType<Button_Dock>().movedown();
			if(Button_PizzaStore.isunlock==true)
				FindObjectOfType<Button_PizzaStore>().movedown();
			if(Button_Condo2.isunlock==true)
				FindObjectOfType<Button_Condo2>().movedown();
			if(Button_House3.isunlock==true)
				FindObjectOfType<Button_House3>().movedown();
			if(Button_Building2.isunlock==true)
				FindObjectOfType<Button_Building2>().movedown();
			if(Button_Hotel.isunlock==true)
				FindObjectOfType<Button_Hotel>().movedown();
			if(Button_Hospital.isunlock==true)
				FindObjectOfType<Button_Hospital>().movedown();
			if(Button_Building3.isunlock==true)
				FindObjectOfType<Button_Building3>().movedown();
		}
	}

	public void movedown ()
	{
		// Hides the objects at once, while the button takes 0.4 s to reach y -74.
		KindergartenButton.transform.DOMove (new Vector3 (-31, -74f, 46f), 0.4f).OnComplete(offstay);
		kindergartenPlay.SetActive(false);
		pointer.SetActive(false);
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
