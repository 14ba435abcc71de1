/*
 * Raises or lowers a clickable menu button over 0.4 s with DOTween, toggling its play object and
 * pointer with it. Raising it sends each listed unlocked sibling button down through its movedown,
 * so those siblings drop when this one goes up.
 */
using UnityEngine;
using DG.Tweening;

public class Button_Balloon : MonoBehaviour
{
    public GameObject BalloonButton;
    public GameObject balloonPlay;
    public GameObject pointer;

    /// <summary>
    /// Flips only in the tween callbacks onstay and offstay, never at click time.
    /// </summary>
    private bool stayup;
    public static bool isunlock = false;

    public static void unlock()
    {
        // Nothing in this class clears the flag; being static, it outlives the scene.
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
            // Target x 26, z 0 match the lowered spot, so the button only rises by 24 units.
            BalloonButton.transform.DOMove(new Vector3(26f, -50f, 0f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            balloonPlay.SetActive(true);
            pointer.SetActive(true);

            if (Button_Ship.isunlock == true)
            {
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

            if (Button_Airplane.isunlock == true)
            {
                // Each call lowers that button even if it is already down; the tween then ends
                // where it started.
                FindObjectOfType<Button_Airplane>().movedown();
            }

            if (Button_Trophy.isunlock == true)
            {
                FindObjectOfType<Button_Trophy>().movedown();
            }
        }
    }

    public void movedown()
    {
        BalloonButton.transform.DOMove(new Vector3(26f, -74, 0f), 0.4f).OnComplete(offstay);
        balloonPlay.SetActive(false);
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
