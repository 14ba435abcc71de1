using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;


public class Button_4x4 : MonoBehaviour
{
    public GameObject normalButton;
    public static bool isunlock;
    private bool canmove;


    // Start is called before the first frame update
    void Start()
    {
        // Reset on each scene start, so coming back to this screen makes the button clickable
        // again.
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
        moveup();
    }

    public void moveup()
    {
        if (canmove)
        {
            // DOMove targets a world position, and the scene switch waits for this 0.4-second
            // tween to finish.
            normalButton.transform.DOMove(new Vector3(23f, -22f, 37f), 0.4f).OnComplete(loadnormalstage);
            Singleton<SoundManager>.GetInstance().MakeClickSound();


            // Freezes the other unlocked buttons so only one slide and scene load can be under
            // way.
            if (Button_3x3.isunlock == true)
            {
                FindObjectOfType<Button_3x3>().dontmove();
            }

            if (Button_6x6.isunlock == true)
            {
                FindObjectOfType<Button_6x6>().dontmove();
            }

            if (Button_Challenge.isunlock == true)
            {
                FindObjectOfType<Button_Challenge>().dontmove();
            }
        }
    }

    public void loadnormalstage()
    {
        SceneManager.LoadScene("StageSelect_4x4");
    }
}
