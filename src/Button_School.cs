/*
 * Runs a toggle button on a map: a click raises it and shows its play object and pointer, and the
 * next click lowers it and hides them. Raising it also lowers each unlocked button of six other
 * types, the group it shares with Ship, Windmill and Trophy. stayup changes only when a tween's
 * OnComplete fires.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

using UnityEngine.SceneManagement;

using DG.Tweening;

public class Button_School : MonoBehaviour
{
	public GameObject SchoolButton;
	public GameObject schoolPlay;
	public GameObject pointer;

    /// <summary>
    /// During a 0.4-second move this still holds the previous state, and OnMouseDown reads it to
    /// choose between raising and lowering.
    /// </summary>
    private bool stayup;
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
            // Lifts 24 units, from y -74 to y -50, with x and z unchanged.
            SchoolButton.transform.DOMove(new Vector3(-29f, -50f, 27f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            schoolPlay.SetActive(true);
            pointer.SetActive(true);

        // Unlocked neighbours are found by type and lowered, so each needs an active instance in
        // the scene.
        if (Button_Ship.isunlock == true)
        {
            FindObjectOfType<Button_Ship>().movedown();
        }
        if (Button_FireHouse.isunlock == true)
        {
            FindObjectOfType<Button_FireHouse>().movedown();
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
        SchoolButton.transform.DOMove(new Vector3(-29f, -74f, 27f), 0.4f).OnComplete(offstay);
        schoolPlay.SetActive(false);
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
