/*
 * Each click flips the button between its lowered and raised spots, with the play object and
 * pointer shown only while it is raised. Raising it lowers every unlocked button of the other
 * listed types, each found with FindObjectOfType. stayup records which spot the last finished
 * tween reached and steers the next click.
 */
using UnityEngine;
using DG.Tweening;

public class Button_House3 : MonoBehaviour
{
	public GameObject House3Button, house3Play;
	public GameObject pointer;
	
	/// <summary>
	/// Written only by onstay and offstay, the tween completion callbacks, and by Start.
	/// </summary>
	private bool stayup;
	public static bool isunlock = false;
	public static void unlock ()
	{
		isunlock = true;
	}
	
	
	
	
	
	/// <summary>
	/// A click while stayup is true lowers the button; otherwise it calls moveup.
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
			// Target (-37, -50, 19), 24 units above the lowered y of -74, reached in 0.4 s before
			// onstay fires.
			House3Button.transform.DOMove (new Vector3 (-37, -50f, 19f), 0.4f).OnComplete(onstay);
			Singleton<SoundManager>.GetInstance().MakeClickSound();
			house3Play.SetActive(true);
			pointer.SetActive(true);
			
			// The same group of types as in the other listed buttons, minus House3. Each is looked
			// up only if its static flag is true.
			if(Button_House1.isunlock==true)
				FindObjectOfType<Button_House1>().movedown();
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
		// Lowering plays no sound, unlike moveup.
		House3Button.transform.DOMove (new Vector3 (-37, -74f, 19f), 0.4f).OnComplete(offstay);
		house3Play.SetActive(false);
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
		// stayup already defaults to false; this sets it again when the scene starts.
		stayup = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
