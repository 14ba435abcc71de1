/*
 * Toggles a menu button with DOTween between a lowered spot and one 24 units higher on each click,
 * showing its play object and pointer while raised; raising it also lowers each listed sibling
 * button that is unlocked.
 */
using UnityEngine;
using DG.Tweening;

public class Button_Airplane : MonoBehaviour
{
    public GameObject AirplaneButton;
    public GameObject airplanePlay;
    public GameObject pointer;

    /// <summary>
    /// Set only when a tween finishes, so a click during the 0.4 s move sees the old state.
    /// </summary>
    private bool stayup;
    /// <summary>
    /// Static, so shared by all instances and kept across scene loads; siblings check it before
    /// looking this button up.
    /// </summary>
    public static bool isunlock = false;
    public static void unlock(){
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
            // World position: y goes from -74 to -50 with x and z unchanged.
            AirplaneButton.transform.DOMove(new Vector3(-28, -50f, -2f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            airplanePlay.SetActive(true);
            pointer.SetActive(true);

            if (Button_Ship.isunlock == true)
            {
                // FindObjectOfType returns null if no active instance is in the scene.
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

            if (Button_Trophy.isunlock == true)
            {
                FindObjectOfType<Button_Trophy>().movedown();
            }

        }
    }

    public void movedown()
    {
        AirplaneButton.transform.DOMove(new Vector3(-28, -74, -2f), 0.4f).OnComplete(offstay);
        airplanePlay.SetActive(false);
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
