/*
 * Toggles a menu button between a lowered and a raised world position with 0.4 s DOTween moves,
 * activating its play object and pointer while raised. Raising also lowers each of six listed
 * sibling buttons whose static unlock flag is set.
 */
using UnityEngine;
using DG.Tweening;

public class Button_CampTown : MonoBehaviour
{
    public GameObject CampTownButton;
    public GameObject camptownPlay;
    public GameObject pointer;

    /// <summary>
    /// Changed only by the tween callbacks, so it lags a click by the 0.4 s tween.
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
            // Rise of 24 units: y -74 to -50, with x -28 and z -2 kept.
            CampTownButton.transform.DOMove(new Vector3(-28, -50f, -2f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            camptownPlay.SetActive(true);
            pointer.SetActive(true);

            // Only unlocked siblings are looked up; FindObjectOfType gives null when no active
            // instance exists.
            if (Button_Fountain.isunlock == true)
            {
                FindObjectOfType<Button_Fountain>().movedown();
            }
            if (Button_Pond.isunlock == true)
            {
                FindObjectOfType<Button_Pond>().movedown();
            }

            if (Button_LightHouse.isunlock == true)
            {
                FindObjectOfType<Button_LightHouse>().movedown();
            }
            if (Button_Pension.isunlock == true)
            {
                FindObjectOfType<Button_Pension>().movedown();
            }

            if (Button_House2.isunlock == true)
            {
                FindObjectOfType<Button_House2>().movedown();
            }

            if (Button_Mountain.isunlock == true)
            {
                FindObjectOfType<Button_Mountain>().movedown();
            }

        }
    }

    public void movedown()
    {
        // Can be called by siblings while already down; the tween then ends in place.
        CampTownButton.transform.DOMove(new Vector3(-28, -74, -2f), 0.4f).OnComplete(offstay);
        camptownPlay.SetActive(false);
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
