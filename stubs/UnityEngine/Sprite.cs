// Stand-in for Unity's API (UnityEngine.Sprite): an image, known by its name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
