// Stands in for the Unity engine: Object and GameObject, with the scene that holds the game objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // Clones a game object: a new scene object with the original's tag and scale, at that place.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject template = (GameObject)original;
            GameObject clone = new GameObject(template.name + "(Clone)");
            clone.tag = template.tag;
            clone.transform.localScale = template.transform.localScale;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        public static void Destroy(Object obj)
        {
            GameObject gameObject = (GameObject)obj;
            gameObject.inScene = false;
            GameObject.scene.Remove(gameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        // For the host: the scene's game objects, or their components of type T.
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
        {
            GameObject[] objects = GameObject.scene.Where(o => includeInactive || o.activeSelf).ToArray();
            return objects.OfType<T>().Concat(objects.SelectMany(o => o.components).OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        internal bool kept;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) : this(name, true)
        {
        }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            this.inScene = inScene;
            if (inScene)
            {
                scene.Add(this);
            }
        }

        // For the host: a prefab, a template that Instantiate clones but that is not in the scene.
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                MonoBehaviour.starting.Add(behaviour);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return scene.Where(o => o.activeSelf && o.tag == tag).ToArray();
        }

        // Unlike Unity's, this finds inactive objects too, so that the host can show them.
        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(o => o.name == name);
        }

        // Calls the method on each component that has it, as an animation event does. Unity logs an error
        // when none has it; this throws, so that the host can say so.
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (Component component in components.ToArray())
            {
                received |= component.Call(methodName);
            }
            if (!received)
            {
                throw new MissingMethodException(name, methodName);
            }
        }
    }
}
