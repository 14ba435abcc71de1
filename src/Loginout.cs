/*
 * Signs the player in to Google Play Games at startup and moves to the Intro scene once sign-in
 * succeeds.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SceneManagement;

public class Loginout : MonoBehaviour
{
    public void LogOut()
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).SignOut();
            Application.Quit();
        }
    }
    private void ProcessAuthentication(bool success)
    {
        if (success)
        {
            print("successfully authonicated");
            SceneManager.LoadScene("Intro");
        }
        else
        {
            print("fail to authonicate");
        }
    }

    private void AuthenticatePlayer()
    {
        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate makes Play Games the Social.Active platform, which the cast in LogOut relies
        // on.
        PlayGamesPlatform.Activate();
        // If the user is already authenticated no callback runs, so this path never loads Intro; a
        // failed sign-in only logs and stays on this scene.
        if(!Social.localUser.authenticated)
        {
            Social.Active.localUser.Authenticate(ProcessAuthentication);
            Debug.Log("Login Process ...");
        }
    }

    // Start is called before the first frame update
    private void Start()
    {
        AuthenticatePlayer();
    }

    // Update is called once per frame
    private void Update()
    {

    }
}
