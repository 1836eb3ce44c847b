// Stand-in for Unity's API (UnityEngine.SpriteRenderer): what is drawn and its tint; no renderer.
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
        public Material material = new Material();
    }
}
