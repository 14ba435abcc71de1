// Stand-ins for Unity's AudioClip and AudioSource. There is no sound device: Play makes the clip
// the one that plays, and tells whoever drives the engine (played).
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public AudioClip clip;

        internal static event Action<AudioSource> played;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
            played?.Invoke(this);
        }
    }
}
