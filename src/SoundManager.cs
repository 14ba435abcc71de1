using UnityEngine;

/// <summary>
/// Plays game sound effects through one shared AudioSource and switches sound on or off, mirroring
/// the setting into GameManager.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
    public AudioClip gameOverSound;
    public AudioClip timeoverSound;
    public AudioClip moveableTileSound;
    public AudioClip unmovableTileSound;
    public AudioClip clocksound;
    public AudioClip click;

    public AudioSource mySources;


    public void EnableSound()
    {
        // Muting changes volume only, so later Make calls still play, just silently.
        mySources.volume = 1f;
        GameManager.GetInstance().soundOn = true;
    }
    public void DisableSound()
    {
        mySources.volume = 0f;
        GameManager.GetInstance().soundOn = false;
    }
   public void MakeGameOverSound()
    {
        // Each Make method swaps the single source's clip before playing, so a new sound cuts off
        // whichever one was playing.
        mySources.clip = gameOverSound;
        MakeSound();
    }
    public void MakeTimeOverSound()
    {
        mySources.clip = timeoverSound;
        MakeSound();
    }
    public void MakeMoveableTileSound()
    {
        mySources.clip = moveableTileSound;
        MakeSound();
    }
    public void MakeUnmovableTileSound()
    {
        mySources.clip = unmovableTileSound;
        MakeSound();
    }

    public void MakeClickSound()
    {
        mySources.clip = click;
        MakeSound();
    }
    private void MakeSound()
    {
        mySources.Play();
    }
}
