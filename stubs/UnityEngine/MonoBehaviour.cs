// Stand-in for Unity's API (UnityEngine.MonoBehaviour): the base of the game's scripts.
namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
    }
}
