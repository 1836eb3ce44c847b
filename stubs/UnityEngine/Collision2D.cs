// Stand-in for Unity's API (UnityEngine.Collision2D): the host fills it and hands it to OnCollisionEnter2D.
namespace UnityEngine
{
    public class Collision2D
    {
        public GameObject gameObject;
        public ContactPoint2D[] contacts;
    }
}
