/*
 * Runs a toggle button on a map: a click raises it and shows its play object and pointer, and the
 * next click lowers it and hides them. Raising it also lowers each unlocked button of six other
 * types, the group it shares with School, Windmill and Trophy. stayup changes only when a tween's
 * OnComplete fires.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

using UnityEngine.SceneManagement;

using DG.Tweening;

public class Button_Ship : MonoBehaviour
{
	public GameObject ShipButton;
	public GameObject shipPlay;
	public GameObject pointer;

    private bool stayup;
    /// <summary>
    /// Static, so one flag covers all instances. Only unlock sets it, and the other buttons read it
    /// before lowering this one.
    /// </summary>
    public static bool isunlock;

    public static void unlock()
    {
        isunlock = true;
    }

	public void OnMouseDown()
	{
        if (stayup == false)
        {
            moveup();
        }
        else
        {
            movedown();
        }
	}
	public void moveup()
	{
        if (stayup == false)
        {
            // Lifts 24 units, from y -74 to y -50, at x 29 and z 40.
            ShipButton.transform.DOMove(new Vector3(29f, -50f, 40f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            shipPlay.SetActive(true);
            pointer.SetActive(true);

            // Each found neighbour is used directly, so an unlocked type needs an active instance
            // in the scene.
            if (Button_FireHouse.isunlock == true)
            {
                FindObjectOfType<Button_FireHouse>().movedown();
            }
            if (Button_School.isunlock == true)
            {
                FindObjectOfType<Button_School>().movedown();
            }
            if (Button_Windmill.isunlock == true)
            {
                FindObjectOfType<Button_Windmill>().movedown();
            }
            if (Button_Balloon.isunlock == true)
            {
                FindObjectOfType<Button_Balloon>().movedown();
            }
            if (Button_Airplane.isunlock == true)
            {
                FindObjectOfType<Button_Airplane>().movedown();
            }
            if (Button_Trophy.isunlock == true)
            {
                FindObjectOfType<Button_Trophy>().movedown();
            }
        }

    }

    public void movedown()
    {
        ShipButton.transform.DOMove(new Vector3(29f, -74f, 40f), 0.4f).OnComplete(offstay);
        shipPlay.SetActive(false);
        pointer.SetActive(false);
    }

    public void offstay()
    {
        stayup = false;
    }

    public void onstay()
    {
        stayup = true;
    }

    // Use this for initialization
    void Start()
	{
        stayup = false;
    }
	
	// Update is called once per frame
	void Update()
	{
	
	}
}
