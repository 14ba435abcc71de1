using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;


public class Button_6x6 : MonoBehaviour
{
    public GameObject hardButton;
    public static bool isunlock;
    private bool canmove;


    // Start is called before the first frame update
    void Start()
    {
        canmove = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public static void unlock()
    {
        isunlock = true;
    }

    //Function to stop the button from moving

    public void dontmove()
    {
        canmove = false;
    }

    //The functions that will load the stage select scene when the button is clicked
    public void OnMouseDown()
    {
        // Unity calls OnMouseDown for a mouse press over this object's collider, and the press is
        // passed to moveup.
        moveup();
    }

    public void moveup()
    {
        // When another button was clicked first, canmove is false and this click does nothing.
        if (canmove)
        {
            // The scene loads from OnComplete, so the full 0.4-second slide plays before the
            // switch.
            hardButton.transform.DOMove(new Vector3(-12.0f, -24.0f, 23.0f), 0.4f).OnComplete(loadhardstage);
            Singleton<SoundManager>.GetInstance().MakeClickSound();

            if (Button_3x3.isunlock == true)
            {
                FindObjectOfType<Button_3x3>().dontmove();
            }

            if (Button_4x4.isunlock == true)
            {
                FindObjectOfType<Button_4x4>().dontmove();
            }

            if (Button_Challenge.isunlock == true)
            {
                FindObjectOfType<Button_Challenge>().dontmove();
            }
        }
    }

    public void loadhardstage()
    {
        SceneManager.LoadScene("StageSelect_6x6");
    }
}
