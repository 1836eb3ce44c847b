// Stand-in for Unity's API (UnityEngine.Resources): reads the Resources folder copied beside the build.
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static string Root(string path)
        {
            return Path.Combine(System.AppContext.BaseDirectory, "Resources", path);
        }

        // A Sprite for each file in the folder, by file name.
        public static Object[] LoadAll(string path)
        {
            string folder = Root(path);
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            System.Array.Sort(files, System.StringComparer.Ordinal);
            Object[] sprites = new Object[files.Length];
            for (int i = 0; i < files.Length; i++)
                sprites[i] = new Sprite { name = Path.GetFileNameWithoutExtension(files[i]) };
            return sprites;
        }

        // A GameObject, not in the scene, for the file of that name; null where there is none.
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.GetDirectoryName(Root(path));
            string name = Path.GetFileName(path);
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, name + ".*").Length == 0)
                return null;
            return new GameObject(name, false) as T;
        }
    }
}
