// Stand-in for Unity's API (UnityEngine.GameObject): an object of the scene, holding its components.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene)
                scene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject gameObject in scene)
                if (gameObject.name == name && gameObject.activeInHierarchy)
                    return gameObject;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T)
                    return (T)component;
            return null;
        }

        // This object's component, else the first found in its active children.
        public T GetComponentInChildren<T>() where T : Component
        {
            // Takes this object's own component even while the object is inactive, unlike Unity,
            // which returns components only from active objects.
            T found = GetComponent<T>();
            foreach (GameObject child in scene)
                if (found == null && child.transform.parent == transform && child.activeSelf)
                    found = child.GetComponentInChildren<T>();
            return found;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        // Calls the named method, public or not, on each of this object's components that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A message that no component handles is dropped silently here, whereas Unity by
                // default logs an error when there is no receiver.
                if (method != null)
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }
}
