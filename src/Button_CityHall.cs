/*
 * Runs one menu button's click toggle: a click while down plays the click sound, shows the play
 * object and pointer, and tweens the button from y -74 to -50 in 0.4 s; a click while up hides
 * them and tweens it back. Raising calls movedown on each of fourteen listed unlocked siblings, so
 * their play objects and pointers hide too. Direction follows stayup, which only the tween
 * callbacks change.
 */
using UnityEngine;
using DG.Tweening;

public class Button_CityHall : MonoBehaviour
{
    public GameObject CityHallButton;
    public GameObject cityhallPlay;
    public GameObject pointer;

    /// <summary>
    /// Written by onstay at the end of a raise and by offstay at the end of a lower.
    /// </summary>
    private bool stayup;
    /// <summary>
    /// Static: other buttons read this to decide whether to look this one up, and the value lasts
    /// across scene loads.
    /// </summary>
    public static bool isunlock = false;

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
            // x 1 and z 70 must match the scene placement, or the first raise also slides the
            // button sideways.
            CityHallButton.transform.DOMove(new Vector3(1f, -50f, 70f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            cityhallPlay.SetActive(true);
            pointer.SetActive(true);

            // If an unlocked sibling has no active instance, FindObjectOfType yields null.
            if (Button_House1.isunlock == true)
            {
                FindObjectOfType<Button_House1>().movedown();
            }
            if (Button_Temple.isunlock == true)
            {
                FindObjectOfType<Button_Temple>().movedown();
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
        // Hiding runs immediately; the 0.4 s tween finishing is what lets the next click raise
        // again.
        CityHallButton.transform.DOMove(new Vector3(1f, -74, 70f), 0.4f).OnComplete(offstay);
        cityhallPlay.SetActive(false);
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

    // Start is called before the first frame update
    void Start()
    {
        stayup = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
