/*
 * Runs a toggle button on a map: a click raises it and shows its play object and pointer, and the
 * next click lowers it and hides them. Raising it also lowers each unlocked button of six other
 * types, the group it shares with Ship, School and Trophy. stayup changes only when a tween's
 * OnComplete fires.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

using UnityEngine.SceneManagement;

using DG.Tweening;

public class Button_Windmill : MonoBehaviour
{
	public GameObject WindmillButton;
	public GameObject windmillPlay;
	public GameObject pointer;

    /// <summary>
    /// Still false during the 0.4-second rise, so a click in that window calls moveup again instead
    /// of lowering.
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
            // Lifts 24 units, from y -74 to y -50, at fixed x -2 and z 13.
            WindmillButton.transform.DOMove(new Vector3(-2f, -50f, 13f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            windmillPlay.SetActive(true);
            pointer.SetActive(true);

            // Unlocked neighbours are found by type and lowered, so each needs an active instance
            // in the scene.
            if (Button_Ship.isunlock == true)
            {
                FindObjectOfType<Button_Ship>().movedown();
            }
            if (Button_FireHouse.isunlock == true)
            {
                FindObjectOfType<Button_FireHouse>().movedown();
            }
            if (Button_School.isunlock == true)
            {
                FindObjectOfType<Button_School>().movedown();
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
        WindmillButton.transform.DOMove(new Vector3(-2f, -74f, 13f), 0.4f).OnComplete(offstay);
        windmillPlay.SetActive(false);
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
