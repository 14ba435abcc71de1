/*
 * Raises the button on a click, showing its play object and pointer, and lowers it again on the
 * next click. Raising also lowers each unlocked button of the listed sibling types. The move
 * tweens' completion callbacks set stayup, which decides the direction of the next click.
 */
using UnityEngine;
using DG.Tweening;

public class Button_FireHouse : MonoBehaviour
{
	public GameObject FireHouseButton, firehousePlay;
	public GameObject pointer;

	private bool stayup;
	/// <summary>
	/// Static, so one flag serves every instance. It starts false, and unlock sets it to true; this
	/// class never resets it.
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
		}else {
			movedown ();
		}		
	}

	public void moveup ()
	{
		if (stayup == false) {
			// Moves the button 24 units up, from y -74 to -50, over 0.4 s. onstay runs only when
			// the tween finishes.
			FireHouseButton.transform.DOMove (new Vector3 (-1, -50f, 47f), 0.4f).OnComplete(onstay);
			Singleton<SoundManager>.GetInstance().MakeClickSound();
			firehousePlay.SetActive(true);
			pointer.SetActive(true);

			if(Button_Ship.isunlock==true)
				FindObjectOfType<Button_Ship>().movedown();
			if(Button_School.isunlock==true)
				FindObjectOfType<Button_School>().movedown();
			if(Button_Windmill.isunlock==true)
				FindObjectOfType<Button_Windmill>().movedown();
			if(Button_Balloon.isunlock==true)
				FindObjectOfType<Button_Balloon>().movedown();
			if(Button_Airplane.isunlock==true)
				FindObjectOfType<Button_Airplane>().movedown();
			if(Button_Trophy.isunlock==true)
				FindObjectOfType<Button_Trophy>().movedown();
		}
	}

	public void movedown ()
	{
		FireHouseButton.transform.DOMove (new Vector3 (-1, -74f, 47f), 0.4f).OnComplete(offstay);
		firehousePlay.SetActive(false);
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
