// Stand-in for Unity's API (UnityEngine.Time): the host sets deltaTime before each frame.
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Writable here; Unity's Time.deltaTime is read-only.
        /// </summary>
        public static float deltaTime;
    }
}
