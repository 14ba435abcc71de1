/*
 * Clicking raises the button and reveals its play object and pointer, and a second click lowers it
 * and hides them. When it rises, each unlocked button among the listed other types is lowered, so
 * those buttons are put down whenever this one comes up. stayup holds the settled position and is
 * written only by the tween callbacks onstay and offstay.
 */
using UnityEngine;
using DG.Tweening;

public class Button_House1 : MonoBehaviour
{
	public GameObject House1Button, house1Play;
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
		}else {
			movedown ();
		}		
	}

	public void moveup ()
	{
		if (stayup == false) {
			// Raised target (55, -50, 55). The lowered target in movedown differs only in y, at
			// -74, a 24-unit move over 0.4 s.
			House1Button.transform.DOMove (new Vector3 (55, -50f, 55f), 0.4f).OnComplete(onstay);
			Singleton<SoundManager>.GetInstance().MakeClickSound();
			house1Play.SetActive(true);
			pointer.SetActive(true);
			// The list omits House1 itself. A type whose isunlock is false is skipped without a
			// lookup.
			if(Button_Temple.isunlock==true)
				FindObjectOfType<Button_Temple>().movedown();
			if(Button_CityHall.isunlock==true)
				FindObjectOfType<Button_CityHall>().movedown();
			if(Button_Condo1.isunlock==true)
				FindObjectOfType<Button_Condo1>().movedown();
			if(Button_Kindergarten.isunlock==true)
				FindObjectOfType<Button_Kindergarten>().movedown();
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
		// Unguarded: other buttons call this whether or not House1 is up, and it always re-targets
		// y -74 and hides both objects.
		House1Button.transform.DOMove (new Vector3 (55, -74f, 55f), 0.4f).OnComplete(offstay);
		house1Play.SetActive(false);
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
