/*
 * Toggles a clickable building button between a lowered and a raised position. A click raises it
 * with a 0.4-second DOTween move, plays a click sound, and shows its play object and pointer. It
 * also lowers the listed building buttons that are unlocked. A click while raised lowers it and
 * hides both objects again. The stayup flag changes only when a tween finishes, and the static
 * isunlock flag tells other buttons whether to lower this one.
 */
using UnityEngine;
using DG.Tweening;

public class Button_Dock : MonoBehaviour
{
    public GameObject DockButton;
    public GameObject dockPlay;
    public GameObject pointer;
    /// <summary>
    /// True only after the raise tween completes, and false again after the lower tween completes.
    /// </summary>
    bool stayup;
    /// <summary>
    /// Static, so it is shared by every instance and survives Start; it is set only through unlock
    /// and never cleared here.
    /// </summary>
    public static bool isunlock;

    public static void unlock()
    {
        isunlock = true;
    }

    public void OnMouseDown()
    {
        // A click during the 0.4-second rise still sees stayup as false, so moveup runs again and
        // restarts the raise.
        if (!stayup)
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
        if (!stayup)
        {
            // The raised y of -50 and the lowered y of -74 share x=53 and z=28, so the button
            // rises 24 units.
            DockButton.transform.DOMove(new Vector3(53, -50, 28), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            dockPlay.SetActive(true);
            pointer.SetActive(true);

            // Each unlocked button in this list is lowered so this one is left raised alone;
            // locked buttons are skipped.
            if (Button_House1.isunlock)
            {
                FindObjectOfType<Button_House1>().movedown();
            }


            if (Button_Temple.isunlock)
            {
                FindObjectOfType<Button_Temple>().movedown();
            }

            if (Button_CityHall.isunlock)
            {
                FindObjectOfType<Button_CityHall>().movedown();
            }

            if (Button_Condo1.isunlock)
            {
                FindObjectOfType<Button_Condo1>().movedown();
            }

            if (Button_Kindergarten.isunlock)
            {
                FindObjectOfType<Button_Kindergarten>().movedown();
            }

            if (Button_House4.isunlock)
            {
                FindObjectOfType<Button_House4>().movedown();
            }

            if (Button_Building1.isunlock)
            {
                FindObjectOfType<Button_Building1>().movedown();
            }

            if (Button_PizzaStore.isunlock)
            {
                FindObjectOfType<Button_PizzaStore>().movedown();
            }

            if (Button_Condo2.isunlock)
            {
                FindObjectOfType<Button_Condo2>().movedown();
            }

            if (Button_House3.isunlock)
            {
                FindObjectOfType<Button_House3>().movedown();
            }

            if (Button_Building2.isunlock)
            {
                FindObjectOfType<Button_Building2>().movedown();
            }

            if (Button_Hotel.isunlock)
            {
                FindObjectOfType<Button_Hotel>().movedown();
            }

            if (Button_Hospital.isunlock)
            {
                FindObjectOfType<Button_Hospital>().movedown();
            }

            if (Button_Building3.isunlock)
            {
                FindObjectOfType<Button_Building3>().movedown();
            }

        }


    }

    public void movedown()
    {
        // Has no stayup check, so on an already-lowered button it replays the move to the same
        // spot and stayup ends false.
        DockButton.transform.DOMove(new Vector3(53, -74, 28), 0.4f).OnComplete(offstay);
        dockPlay.SetActive(false);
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
        // Begins in the lowered state, so the first click raises.
        stayup = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
