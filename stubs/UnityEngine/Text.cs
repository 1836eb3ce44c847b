// Stand-in for Unity's API (UnityEngine.UI.Text): the text a label shows; no renderer.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
