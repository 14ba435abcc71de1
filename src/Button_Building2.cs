/*
 * Makes one building button rise and fall on click: moveup tweens it to y -50 and shows its play
 * object and pointer, movedown tweens it back to y -74 and hides them, each over 0.4 s. Raising
 * also lowers every listed sibling among fourteen whose static isunlock flag is true, Building1
 * included. Unlock state is static and survives scene loads, while stayup is per instance and set
 * by tween callbacks.
 */
using UnityEngine;
using DG.Tweening;

public class Button_Building2 : MonoBehaviour
{
    public GameObject Building2Button;
    public GameObject building2Play;
    public GameObject pointer;

    /// <summary>
    /// Read by OnMouseDown to choose the direction; written only by onstay and offstay.
    /// </summary>
    private bool stayup;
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
            // Example: from (-26, -74, -8) the button moves 24 units up to (-26, -50, -8); onstay
            // runs when it arrives.
            Building2Button.transform.DOMove(new Vector3(-26f, -50f, -8f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            building2Play.SetActive(true);
            pointer.SetActive(true);

            // The isunlock check keeps FindObjectOfType, which returns null without an active
            // instance, from being called for locked siblings.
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
        // Also used by siblings, so it can run while this button is already down; it then tweens
        // in place and still resets stayup.
        Building2Button.transform.DOMove(new Vector3(-26f, -74, -8f), 0.4f).OnComplete(offstay);
        building2Play.SetActive(false);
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
