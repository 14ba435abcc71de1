/*
 * Drives one building button in a menu: clicks toggle it between y -74 and y -50 with a 0.4 s
 * DOTween move, and its play object and pointer are shown only while it is up. Going up also calls
 * movedown on each of fourteen listed sibling buttons whose static isunlock is set, hiding their
 * play objects and pointers. The local stayup flag follows the tweens, not the clicks.
 */
using UnityEngine;
using DG.Tweening;

public class Button_Building1 : MonoBehaviour
{
    public GameObject Building1Button;
    public GameObject building1Play;
    public GameObject pointer;

    /// <summary>
    /// False at start; onstay sets it when the raise finishes and offstay clears it when a lower
    /// finishes.
    /// </summary>
    private bool stayup;
    public static bool isunlock = false;

    public static void unlock()
    {
        isunlock = true;
    }
    /// <summary>
    /// During the 0.4 s after a move starts, stayup still holds the earlier value, so a quick
    /// second click repeats that same move.
    /// </summary>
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
            // DOMove targets world space; a button placed at other x or z in the scene slides to x
            // 27, z 31 on its first move.
            Building1Button.transform.DOMove(new Vector3(27f, -50f, 31f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            building1Play.SetActive(true);
            pointer.SetActive(true);

            // An unlocked sibling needs an active instance in the scene, since FindObjectOfType
            // returns null otherwise.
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
        // Hiding happens at once, before the tween ends.
        Building1Button.transform.DOMove(new Vector3(27f, -74, 31f), 0.4f).OnComplete(offstay);
        building1Play.SetActive(false);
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
