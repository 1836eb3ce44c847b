// Stand-in for Unity's API (UnityEngine.Collider2D): the host hands it to OnTriggerEnter2D.
namespace UnityEngine
{
    public class Collider2D : Component
    {
    }
}
