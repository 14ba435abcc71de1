/*
 * Runs a toggle button on a map: a click raises it and shows its play object and pointer, and the
 * next click lowers it and hides them. Raising it also lowers each unlocked button of fourteen
 * other types. That is the same set Button_Temple lowers, with Temple in this button's place, so
 * opening one closes the rest. stayup changes only when a tween's OnComplete fires, 0.4 seconds
 * after the move starts.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

using UnityEngine.SceneManagement;

using DG.Tweening;

public class Button_PizzaStore : MonoBehaviour
{
	public GameObject PizzaStoreButton;
	public GameObject pizzastorePlay;
	public GameObject pointer;

    /// <summary>
    /// Keeps the old state while a move runs. A click during the 0.4-second rise therefore calls
    /// moveup again rather than movedown.
    /// </summary>
    private bool stayup;
    /// <summary>
    /// Static, so one flag serves every instance. Other buttons' moveup reads it before lowering
    /// this one, and only unlock sets it.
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
            // A 24-unit lift from y -74 to y -50, at fixed x 30 and z 0.
            PizzaStoreButton.transform.DOMove(new Vector3(30f, -50f, 0f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            pizzastorePlay.SetActive(true);
            pointer.SetActive(true);

            // Only unlocked types are asked to lower. Each found object is used directly, so an
            // active instance must be in the scene.
            if (Button_House1.isunlock == true)
            {
                FindObjectOfType<Button_House1>().movedown();
            }
            if (Button_Temple.isunlock == true)
            {
                FindObjectOfType<Button_Temple>().movedown();
            }
            if (Button_CityHall.isunlock == true)
            {
                FindObjectOfType<Button_CityHall>().movedown();
            }
            if (Button_Condo1.isunlock == true)
            {
                FindObjectOfType<Button_Condo1>().movedown();
            }
            if (Button_Kindergarten.isunlock == true)
            {
                FindObjectOfType<Button_Kindergarten>().movedown();
            }
            if (Button_House4.isunlock == true)
            {
                FindObjectOfType<Button_House4>().movedown();
            }
            if (Button_Building1.isunlock == true)
            {
                FindObjectOfType<Button_Building1>().movedown();
            }
            if (Button_Dock.isunlock == true)
            {
                FindObjectOfType<Button_Dock>().movedown();
            }
            if (Button_Condo2.isunlock == true)
            {
                FindObjectOfType<Button_Condo2>().movedown();
            }
            if (Button_House3.isunlock == true)
            {
                FindObjectOfType<Button_House3>().movedown();
            }
            if (Button_Building2.isunlock == true)
            {
                FindObjectOfType<Button_Building2>().movedown();
            }
            if (Button_Hotel.isunlock == true)
            {
                FindObjectOfType<Button_Hotel>().movedown();
            }
            if (Button_Hospital.isunlock == true)
            {
                FindObjectOfType<Button_Hospital>().movedown();
            }
            if (Button_Building3.isunlock == true)
            {
                FindObjectOfType<Button_Building3>().movedown();
            }
        }

    }

    public void movedown()
    {
        // Needs no stayup check: lowering a button that is already down tweens it to where it is
        // and hides objects that are already hidden.
        PizzaStoreButton.transform.DOMove(new Vector3(30f, -74f, 0f), 0.4f).OnComplete(offstay);
        pizzastorePlay.SetActive(false);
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
