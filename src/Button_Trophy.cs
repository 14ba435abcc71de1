/*
 * Runs a toggle button on a map: a click raises it and shows its play object and pointer, and the
 * next click lowers it and hides them. Raising it also lowers each unlocked button of six other
 * types, the group it shares with Ship, School and Windmill. stayup changes only when a tween's
 * OnComplete fires.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

using UnityEngine.SceneManagement;

using DG.Tweening;

public class Button_Trophy : MonoBehaviour
{
	public GameObject TrophyButton;
	public GameObject trophyPlay;
	public GameObject pointer;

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
            // Rises from y -102 to y -70. That is 32 units, rather than the 24 that Ship, School
            // and Windmill use, at fixed x -1 and z -23.
            TrophyButton.transform.DOMove(new Vector3(-1f, -70f,-23f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            trophyPlay.SetActive(true);
            pointer.SetActive(true);

            // Each found neighbour is used directly, so an unlocked type needs an active instance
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
        }

    }

    public void movedown()
    {
        TrophyButton.transform.DOMove(new Vector3(-1f, -102f, -23f), 0.4f).OnComplete(offstay);
        trophyPlay.SetActive(false);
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
