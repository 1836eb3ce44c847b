// Stand-in for Unity's API (UnityEngine.ContactPoint2D): a contact's normal.
namespace UnityEngine
{
    public struct ContactPoint2D
    {
        public Vector2 normal;
    }
}
