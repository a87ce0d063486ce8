// Stand-in for the Unity engine's objects and components: only the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // Clones a GameObject and its components into the live scene.
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            // The clone gets a new Transform at the origin and shallow copies of the components,
            // unlike Unity, whose clone keeps the source's position and also copies its children.
            GameObject copy = new GameObject(source.name + "(Clone)");
            foreach (Component component in source.components)
            {
                copy.Attach(component.Copy());
            }
            Runtime.Live.Add(copy);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // The object leaves the scene at once, and a component passed here is ignored, unlike
            // Unity, which destroys after the current update loop and can remove a single
            // component.
            Runtime.Live.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
        }

        public Transform transform { get; }

        public Component AddComponent(Type type)
        {
            return Attach((Component)Activator.CreateInstance(type));
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() where T : Component { return gameObject.GetComponents<T>(); }
        internal Component Copy() { return (Component)MemberwiseClone(); }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Transform parent { get; set; }

        // The children: the live objects whose parent this is, as they stand when the loop begins.
        public IEnumerator GetEnumerator()
        {
            return Runtime.Live.Select(o => o.transform).Where(t => t.parent == this).ToList().GetEnumerator();
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Camera : Behaviour
    {
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
    }

    public class Sprite : Object
    {
        public Bounds bounds { get; set; } = new Bounds(new Vector3(1, 1, 0));
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }
}
