// Stand-in for Unity's API (UnityEngine.Mathf): only the members this project calls.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Abs(float f)
        {
            return System.Math.Abs(f);
        }
    }
}
