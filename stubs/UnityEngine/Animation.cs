// Stand-in for Unity's API (UnityEngine.Animation): no animation player.
namespace UnityEngine
{
    public class Animation : Component
    {
        public bool isPlaying;
    }
}
