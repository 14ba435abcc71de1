/*
 * Lets one menu button be clicked up and down: the up move tweens it to (-24, -50, 81) and
 * activates its play object and pointer, the down move tweens it to (-24, -74, 81) and deactivates
 * them, both taking 0.4 s. While going up it lowers each of fourteen listed siblings whose static
 * isunlock is true. A per-instance stayup flag, updated when tweens finish, picks the direction on
 * each click.
 */
using UnityEngine;
using DG.Tweening;

public class Button_Condo1 : MonoBehaviour
{
    public GameObject Condo1Button;
    public GameObject condo1Play;
    public GameObject pointer;

    /// <summary>
    /// Until a running tween completes this keeps its earlier value, so two fast clicks both go the
    /// same way.
    /// </summary>
    private bool stayup;
    public static bool isunlock = false;

    /// <summary>
    /// Static and one-way: no code in this class sets isunlock back to false.
    /// </summary>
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
            // Worked case: a lowered button at y -74 climbs 24 units; onstay then makes the next
            // click lower it.
            Condo1Button.transform.DOMove(new Vector3(-24f, -50, 81f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            condo1Play.SetActive(true);
            pointer.SetActive(true);

            // Locked siblings are skipped without a lookup; an unlocked one needs an active
            // instance, as FindObjectOfType returns null otherwise.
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
        // Can run on an already-lowered button when a sibling rises; it then stays put and stayup
        // ends up false.
        Condo1Button.transform.DOMove(new Vector3(-24f, -74, 81f), 0.4f).OnComplete(offstay);
        condo1Play.SetActive(false);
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
