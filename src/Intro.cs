/*
 * Plays the title screen's intro as a chain of callbacks, then offers quitting and sign-out. Start
 * begins the chain, and each step shows some objects, plays a sound through SoundManager and
 * tweens obj1 so that the tween's OnComplete calls the next step. The play button appears about
 * 5.5 seconds in and the remaining buttons half a second after that.
 */
using DG.Tweening;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Events;

public class Intro : MonoBehaviour
{
    public GameObject playbutton;
    public GameObject airplane;
    public GameObject balloon;
    public GameObject buttons;
    public GameObject lastLight;
    public GameObject white1;
    public GameObject white2;
    public GameObject quitpopup;
    public GameObject littleEarth;
    public GameObject titleLabel;

    public GameObject obj1, cityhall, hospital, house1, lighthouse, mountain, windmill;

    public void timedelay1()
    {
        // obj1 is tweened to one fixed point every time; once it is there, each further tween
        // moves nothing and only waits out its duration before calling the next step.
        obj1.transform.DOMove(new Vector3(-20f, 35f, 72f), 1).OnComplete(movetitle);
    }
    private void movetitle()
    {
        titleLabel.GetComponent<TweenPosition>().PlayForward();
        obj1.transform.DOMove(new Vector3(-20f, 35f, 72f), 1).OnComplete(showballoon);
    }
    private void showballoon()
    {
        balloon.SetActive(true);
        littleEarth.SetActive(true);
        white1.SetActive(true);
        SoundManager.GetInstance().MakeUnmovableTileSound();
        obj1.transform.DOMove(new Vector3(-20f, 35f, 72f), 1).OnComplete(showcityhall);
    }
    private void showcityhall()
    {
        cityhall.SetActive(true);
        SoundManager.GetInstance().MakeMoveableTileSound();
        // The five building steps use 0.3-second gaps, so the buildings pop in quickly one after
        // another.
        obj1.transform.DOMove(new Vector3(-20f, 35f, 72f), 0.3f).OnComplete(showhospital);
    }
    private void showhospital()
    {
        hospital.SetActive(true);
        SoundManager.GetInstance().MakeMoveableTileSound();
        obj1.transform.DOMove(new Vector3(-20f, 35f, 72f), 0.3f).OnComplete(showhouse1);
    }
    private void showhouse1()
    {
        house1.SetActive(true);
        SoundManager.GetInstance().MakeMoveableTileSound();
        obj1.transform.DOMove(new Vector3(-20f, 35f, 72f), 0.3f).OnComplete(showlighthouse);
    }
    private void showlighthouse()
    {
        lighthouse.SetActive(true);
        SoundManager.GetInstance().MakeMoveableTileSound();
        obj1.transform.DOMove(new Vector3(-20f, 35f, 72f), 0.3f).OnComplete(showmountain);
    }
    private void showmountain()
    {
        mountain.SetActive(true);
        SoundManager.GetInstance().MakeMoveableTileSound();
        obj1.transform.DOMove(new Vector3(-20f, 35f, 72f), 0.3f).OnComplete(showwindmill);
    }
    private void showwindmill()
    {
        windmill.SetActive(true);
        SoundManager.GetInstance().MakeMoveableTileSound();
        obj1.transform.DOMove(new Vector3(-20f, 35f, 72f), 1).OnComplete(showplaybutton);
    }
    private void showbuttons()
    {
        buttons.SetActive(true);
    }
    private void showplaybutton()
    {
        playbutton.SetActive(true);
        airplane.SetActive(true);
        SoundManager.GetInstance().MakeGameOverSound();
        lastLight.SetActive(true);
        white2.SetActive(true);
        obj1.transform.DOMove(new Vector3(-20f, 35f, 72f), 0.5f).OnComplete(showbuttons);
    }
    public void openquitpopup()
    {
        quitpopup.SetActive(true);
        // Freezing timeScale also halts the intro chain's tweens, which run on scaled time by
        // default, until closepopup sets it back to 1.
        Time.timeScale = 0f;
    }
    public void closepopup()
    {
        quitpopup.SetActive(false);
        Time.timeScale = 1f;
    }
    public void LogOut()
    {
        // Only a signed-in user is signed out of the Play Games platform and the app closed;
        // otherwise the call does nothing.
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).SignOut();
            Application.Quit();
        }
    }
    private void Start()
    {
        timedelay1();
    }

    // Update is called once per frame
    private void Update()
    {

    }
}
