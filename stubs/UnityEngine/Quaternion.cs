// Stand-in for Unity's API (UnityEngine.Quaternion): only the members this project calls.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static readonly Quaternion identity = new Quaternion { w = 1 };

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            double half = angle * System.Math.PI / 360;
            Vector3 v = axis.normalized * (float)System.Math.Sin(half);
            return new Quaternion { x = v.x, y = v.y, z = v.z, w = (float)System.Math.Cos(half) };
        }

        // Rotates the point: v + 2w(q x v) + 2q x (q x v), with q the quaternion's vector part.
        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            Vector3 q = new Vector3(rotation.x, rotation.y, rotation.z);
            Vector3 t = Cross(q, point) * 2;
            return point + t * rotation.w + Cross(q, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }
    }
}
