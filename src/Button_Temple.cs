/*
 * Runs a toggle button on a map: a click raises it and shows its play object and pointer, and the
 * next click lowers it and hides them. Raising it also lowers each unlocked button of fourteen
 * other types, the set Button_PizzaStore lowers with PizzaStore swapped for Temple. stayup changes
 * only when a tween's OnComplete fires, 0.4 seconds after the move starts.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

using UnityEngine.SceneManagement;

using DG.Tweening;

public class Button_Temple : MonoBehaviour
{
	public GameObject TempleButton;
	public GameObject templePlay;
	public GameObject pointer;

    /// <summary>
    /// Holds the state from before the current move. A click during the rise therefore runs moveup
    /// again and restarts the tween.
    /// </summary>
    private bool stayup;
    /// <summary>
    /// Static and shared by all instances. Set only by unlock, and read by other buttons before
    /// they lower this one.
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
            // A 24-unit lift from y -74 to y -50 at fixed x 28 and z 66.
            TempleButton.transform.DOMove(new Vector3(28f, -50f, 66f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            templePlay.SetActive(true);
            pointer.SetActive(true);

            // Only unlocked types are lowered. Each found object is used directly, so an active
            // instance must be present.
            if (Button_House1.isunlock == true)
            {
                FindObjectOfType<Button_House1>().movedown();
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
            if (Button_PizzaStore.isunlock == true)
            {
                FindObjectOfType<Button_PizzaStore>().movedown();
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
        // No stayup check is needed, since lowering a button that is already down leaves it where
        // it is.
        TempleButton.transform.DOMove(new Vector3(28f, -74f, 66f), 0.4f).OnComplete(offstay);
        templePlay.SetActive(false);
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
