// Stand-in for Unity's API (UnityEngine.Object): the scene's Instantiate, Destroy and FindObjectOfType.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Puts a copy of the GameObject, with copies of its components and their field values, into the scene.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.components.Clear();
            foreach (Component component in source.components)
                copy.components.Add(component.CopyTo(copy));
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.position = position;
            return copy;
        }

        // Takes a GameObject and its children out of the scene.
        public static void Destroy(Object obj)
        {
            GameObject gameObject = (GameObject)obj;
            GameObject.scene.Remove(gameObject);
            foreach (GameObject child in GameObject.scene.ToArray())
                if (child.transform.parent == gameObject.transform)
                    Destroy(child);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] found = FindObjectsOfType<T>();
            return found.Length > 0 ? found[0] : null;
        }

        // The components of type T on the scene's active objects.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject gameObject in GameObject.scene)
                if (gameObject.activeInHierarchy)
                    foreach (Component component in gameObject.components)
                        if (component is T)
                            found.Add((T)(Object)component);
            return found.ToArray();
        }
    }
}
