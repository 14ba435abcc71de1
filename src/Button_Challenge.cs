/*
 * Starts the challenge stage: a click tweens the button to (13, -16, 13) over 0.4 s and loads the
 * Stage_challenge scene only when that tween completes. It also calls dontmove on whichever of
 * Button_3x3, Button_4x4 and Button_6x6 are unlocked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Button_Challenge : MonoBehaviour
{
    public GameObject challengeButton;

    public static bool isunlock = false;
    /// <summary>
    /// True from Start; only dontmove turns it off, and moveup here does not.
    /// </summary>
    private bool canmove;

    public static void unlock()
    {
        isunlock = true;
    }

    public void dontmove()
    {
        canmove = false;
    }
    public void OnMouseDown()
    {
        moveup();
    }

    public void moveup()
    {
        if (canmove == true)
        {
            challengeButton.transform.DOMove(new Vector3(13, -16, 13), 0.4f).OnComplete(loadchallengestage);
            Singleton<SoundManager>.GetInstance().MakeClickSound();

            if (Button_3x3.isunlock == true)
            {
                FindObjectOfType<Button_3x3>().dontmove();
            }
            if (Button_4x4.isunlock == true)
            {
                FindObjectOfType<Button_4x4>().dontmove();
            }
            if (Button_6x6.isunlock == true)
            {
                FindObjectOfType<Button_6x6>().dontmove();
            }
            
        }
    }

    /// <summary>
    /// Runs as the tween's OnComplete; a tween killed early never loads the scene.
    /// </summary>
    public void loadchallengestage()
    {
        SceneManager.LoadScene("Stage_challenge");
    }
    // Start is called before the first frame update
    void Start()
    {
        canmove = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
