// Stand-in for Unity's API (UnityEngine.Transform): where an object is, its scale and its parent.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
    }
}
