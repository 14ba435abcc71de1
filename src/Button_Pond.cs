/*
 * Runs a toggle button on a map: a click raises it and shows its play object and pointer, and the
 * next click lowers it and hides them. Raising it also lowers each unlocked button of six other
 * types. That is Button_Pension's group, with Pension in this button's place. stayup changes only
 * when a tween's OnComplete fires.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

using UnityEngine.SceneManagement;

using DG.Tweening;

public class Button_Pond : MonoBehaviour
{
	public GameObject PondButton;
	public GameObject pondPlay;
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
            // Rises from y -74 to y -50 at fixed x -29 and z 27. onstay runs when the 0.4-second
            // tween ends.
            PondButton.transform.DOMove(new Vector3(-29f, -50f, 27f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            pondPlay.SetActive(true);
            pointer.SetActive(true);

        // Each found neighbour is used directly, so an unlocked type needs an active instance in
        // the scene.
        if (Button_Fountain.isunlock == true)
        {
            FindObjectOfType<Button_Fountain>().movedown();
        }
        if (Button_LightHouse.isunlock == true)
        {
            FindObjectOfType<Button_LightHouse>().movedown();
        }
        if (Button_Pension.isunlock == true)
        {
            FindObjectOfType<Button_Pension>().movedown();
        }
        if (Button_CampTown.isunlock == true)
        {
            FindObjectOfType<Button_CampTown>().movedown();
        }
        if (Button_House2.isunlock == true)
        {
            FindObjectOfType<Button_House2>().movedown();
        }
        if (Button_Mountain.isunlock == true)
        {
            FindObjectOfType<Button_Mountain>().movedown();
        }
    }

    }

    public void movedown()
    {
        PondButton.transform.DOMove(new Vector3(-29f, -74f, 27f), 0.4f).OnComplete(offstay);
        pondPlay.SetActive(false);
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
