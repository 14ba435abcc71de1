/*
 * Runs a toggle button on a map: a click raises it and shows its play object and pointer, and the
 * next click lowers it and hides them. Raising it also lowers each unlocked button of six other
 * types, so opening one closes the rest. stayup is set only by the tweens' OnComplete callbacks,
 * 0.4 seconds after a move starts.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

using UnityEngine.SceneManagement;

using DG.Tweening;

public class Button_Pension : MonoBehaviour
{
	public GameObject PensionButton;
	public GameObject pensionPlay;
	public GameObject pointer;

    private bool stayup;
    /// <summary>
    /// Static, so one flag is shared by every instance. The other buttons' moveup reads it, and
    /// only unlock sets it.
    /// </summary>
    public static bool isunlock;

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
            // Rises from y -74 to y -50, a 24-unit lift with x and z unchanged. The guard above
            // also covers callers that skip OnMouseDown.
            PensionButton.transform.DOMove(new Vector3(26f, -50f, 0f), 0.4f).OnComplete(onstay);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
            pensionPlay.SetActive(true);
            pointer.SetActive(true);

            // Each found object is used directly, so every unlocked type needs an active instance
            // in the scene.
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
            if (Button_CampTown.isunlock == true)
            {
                FindObjectOfType<Button_CampTown>().movedown();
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
        PensionButton.transform.DOMove(new Vector3(26f, -74f, 0f), 0.4f).OnComplete(offstay);
        pensionPlay.SetActive(false);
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

    // Use this for initialization
    void Start()
	{
        stayup = false;
    }
	
	// Update is called once per frame
	void Update()
	{
	
	}
}
