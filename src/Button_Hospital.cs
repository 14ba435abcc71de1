/*
 * Raises the button when it is clicked and lowers it on the next click, showing its play object
 * and pointer only while it is raised. Raising also sends each unlocked button of the fourteen
 * listed types back down. The raised or lowered state is kept in stayup, which only the tween
 * completion callbacks change.
 */
using UnityEngine;
using DG.Tweening;

public class Button_Hospital : MonoBehaviour
{
	public GameObject HospitalButton, hospitalPlay;
	public GameObject pointer;
	
	private bool stayup;
	public static bool isunlock = false;
	public static void unlock ()
	{
		isunlock = true;
	}
	
	
	
	
	
	/// <summary>
	/// Unity calls this when the object's collider is clicked; stayup picks the direction.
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
			// Only y differs between the two targets: -74 when lowered and -50 when raised. x and
			// z stay fixed at -19 and -35.
			HospitalButton.transform.DOMove (new Vector3 (-19, -50f, -35f), 0.4f).OnComplete(onstay);
			Singleton<SoundManager>.GetInstance().MakeClickSound();
			hospitalPlay.SetActive(true);
			pointer.SetActive(true);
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
			if(Button_House3.isunlock==true)
				FindObjectOfType<Button_House3>().movedown();
			if(Button_Building2.isunlock==true)
				FindObjectOfType<Button_Building2>().movedown();
			// Hotel's raise lowers Hospital too, but movedown raises nothing, so the pair cannot
			// loop.
			if(Button_Hotel.isunlock==true)
				FindObjectOfType<Button_Hotel>().movedown();
			if(Button_Building3.isunlock==true)
				FindObjectOfType<Button_Building3>().movedown();
		}
	}
	
	public void movedown ()
	{
		// There is no stayup check here, so lowering a button that is already down tweens it to
		// the same spot and hides its objects again.
		HospitalButton.transform.DOMove (new Vector3 (-19, -74f, -35f), 0.4f).OnComplete(offstay);
		hospitalPlay.SetActive(false);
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
