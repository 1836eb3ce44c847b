// Stand-in for Unity's API (UnityEngine.Material): holds the main colour, "_Color".
namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;

        public void SetColor(string name, Color value)
        {
            if (name == "_Color")
                color = value;
        }
    }
}
