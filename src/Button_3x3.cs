using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Button_3x3 : MonoBehaviour
{
    public GameObject easyButton;
    /// <summary>
    /// Static, so the flag is shared by every instance and outlives scene loads. It stays false
    /// until unlock is called.
    /// </summary>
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
        moveup();
    }

    public void moveup()
    {
        if (canmove)
        {
            // The stage-select scene loads only after the 0.4-second slide ends, not at the moment
            // of the click.
            easyButton.transform.DOMove(new Vector3(-2.0f, -26f, 48f), 0.4f).OnComplete(loadeasystage);
            Singleton<SoundManager>.GetInstance().MakeClickSound();

            // Only unlocked buttons are frozen, so no other button starts its own slide and scene
            // load meanwhile.
            if (Button_4x4.isunlock == true)
            {
                FindObjectOfType<Button_4x4>().dontmove(); 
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

    public void loadeasystage()
    {
        SceneManager.LoadScene("StageSelect_3x3");
    }
}
