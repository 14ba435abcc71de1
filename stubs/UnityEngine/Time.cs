// Stand-in for Unity's Time. EngineHost sets deltaTime each frame: the frame's length times
// timeScale, so a timeScale of 0 stops all that moves by it.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; internal set; }
    }
}
