/*
 * Controls a single building button that pops up 24 units when clicked and drops back on the next
 * click, each move a 0.4 s DOTween to fixed world coordinates. While up, its play object and
 * pointer are active. Raising it lowers each of the fourteen sibling buttons it lists whose unlock
 * flag is set, by calling their movedown directly, so those siblings drop when this one rises.
 */
using UnityEngine;
using DG.Tweening;

public class Button_Building3 : MonoBehaviour
{
    public GameObject Building3Button;
    public GameObject building3Play;
    public GameObject pointer;

    /// <summary>
    /// Per instance; keeps its old value until the running tween calls onstay or offstay.
    /// </summary>
    private bool stayup;
    /// <summary>
    /// One flag for the whole type, not per object; unlock sets it and nothing in this class resets
    /// it.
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
            // Up position x 9, y -50, z -33; movedown uses the same x and z with y -74.
            Building3Button.transform.DOMove(new Vector3(9f, -50, -33f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            building3Play.SetActive(true);
            pointer.SetActive(true);

            // FindObjectOfType returns a single active instance per type, or null if there is
            // none.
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

        }
    }

    public void movedown()
    {
        // Play object and pointer go inactive immediately; stayup turns false only when the tween
        // calls offstay 0.4 s later.
        Building3Button.transform.DOMove(new Vector3(9f, -74, -33f), 0.4f).OnComplete(offstay);
        building3Play.SetActive(false);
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
