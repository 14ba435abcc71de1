using UnityEngine;
using UnityEngine.UI;
using Prime31;

using UnityEngine.SceneManagement;
using DG.Tweening;
using DG.Tweening.Plugins.Options;

/// <summary>
/// The button rises for 0.4 s, spins 180 degrees about world Y for 0.4 s, then loads StageSelect,
/// about 0.8 s after the tap.
/// </summary>
public class Button_Start : MonoBehaviour
{
	public GameObject startButton;
	// Cleared by the first tap, so a second tap queues no second rise, turn and scene load.
	private bool canmove = true;

	public void OnMouseDown()
	{
		moveup ();
	}
	public void moveup()
	{
        if (canmove)
        {
            canmove = false;
            startButton.transform.DOMove(new Vector3(0f, 23f, 34f), 0.4f).OnComplete(rotate);
            Singleton<SoundManager>.GetInstance().MakeClickSound();
        }
	}

    public void rotate()
    {
        startButton.transform.DORotate(new Vector3(0f, 180f, 0f), 0.4f, RotateMode.WorldAxisAdd).OnComplete(loadstageselect);
    }
	
    public void loadstageselect()
    {
        SceneManager.LoadScene("StageSelect");
    }

	// Use this for initialization
	void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
}
