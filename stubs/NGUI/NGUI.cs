// Stand-ins for the NGUI widgets the game uses: UILabel, UICamera's current touch, TweenPosition.
// Written from the game's calls, not from NGUI's code.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public static class UICamera
{
    public enum ClickNotification
    {
        None,
        Always,
        BasedOnDelta
    }

    public class MouseOrTouch
    {
        public ClickNotification clickNotification = ClickNotification.Always;
    }

    /// <summary>
    /// The touch whose event is being handled; whoever passes a touch on sets it.
    /// </summary>
    public static MouseOrTouch currentTouch;
}

/// <summary>
/// PlayForward moves its object from from to to over duration seconds of scaled time.
/// </summary>
public class TweenPosition : MonoBehaviour
{
    public Vector3 from, to;
    public float duration = 1f;

    bool playing;
    float factor;

    public void PlayForward()
    {
        playing = true;
        factor = 0f;
    }

    void Update()
    {
        if (playing)
        {
            factor = duration > 0f ? System.Math.Min(1f, factor + Time.deltaTime / duration) : 1f;
            transform.position = Vector3.Lerp(from, to, factor);
            playing = factor < 1f;
        }
    }
}
