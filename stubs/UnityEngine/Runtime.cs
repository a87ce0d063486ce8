// Stand-in for the Unity player loop: the scenes and assets the host registers, the frame loop that runs the
// scripts (Awake on load, Start before a script's first Update, then Update and OnGUI, in load order),
// the input a frame sees and what it shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Runtime
    {
        public const float FrameStep = 0.02f;

        // Scene name (matched without regard to case) to the components of its one GameObject.
        public static readonly Dictionary<string, Type[]> Scenes = new Dictionary<string, Type[]>(StringComparer.OrdinalIgnoreCase);
        public static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();
        public static TextWriter Output = Console.Out;

        internal static readonly List<GameObject> Live = new List<GameObject>();
        static readonly List<KeyValuePair<string, bool>> requested = new List<KeyValuePair<string, bool>>();
        static int frames;

        public static void Reset()
        {
            Live.Clear();
            requested.Clear();
            PlayerPrefs.values.Clear();
            GUI.drawn.Clear();
            frames = 0;
            Time.time = 0;
            Input.mousePosition = new Vector3();
            Input.held = Input.up = Input.escape = false;
            AudioListener.pause = false;
        }

        internal static void Request(string name, bool additive)
        {
            requested.Add(new KeyValuePair<string, bool>(name, additive));
        }

        public static void Load(string name, bool additive)
        {
            if (!Scenes.TryGetValue(name, out Type[] types))
            {
                Output.WriteLine("error: there is no scene named " + name);
                return;
            }
            name = Scenes.Keys.First(k => Scenes.Comparer.Equals(k, name));
            if (!additive)
            {
                Live.Clear();
            }
            GameObject scene = new GameObject(name);
            foreach (Type type in types)
            {
                GivePlaceholders(scene.AddComponent(type));
            }
            Live.Add(scene);
            Output.WriteLine("loaded scene " + name + (additive ? " (additive)" : ""));
            foreach (Component component in scene.components)
            {
                Call(component, "Awake");
            }
        }

        // The scene's inspector data is art: a public GUIStyle or Texture field left empty gets a blank one named after the field.
        static void GivePlaceholders(Component component)
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                bool art = field.FieldType == typeof(GUIStyle) || typeof(Texture).IsAssignableFrom(field.FieldType);
                if (!art || field.GetValue(component) != null)
                {
                    continue;
                }
                object blank = Activator.CreateInstance(field.FieldType);
                if (blank is GUIStyle style)
                {
                    style.name = field.Name;
                }
                else
                {
                    ((Object)blank).name = field.Name;
                }
                field.SetValue(component, blank);
            }
        }

        public static void Frame(Vector2? click = null)
        {
            Time.time = frames++ * FrameStep;
            List<MonoBehaviour> scripts = Live.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            scripts.ForEach(s => Call(s, "Update"));
            GUI.drawn.Clear();
            GUI.color = Color.white;
            GUI.matrix = Matrix4x4.identity;
            GUI.click = click;
            scripts.ForEach(s => Call(s, "OnGUI"));
            GUI.click = null;
            Input.up = Input.escape = false;
            List<KeyValuePair<string, bool>> loads = requested.ToList();
            requested.Clear();
            loads.ForEach(l => Load(l.Key, l.Value));
            if (loads.Count > 0)
            {
                Frame(); // the loaded scene's first frame, so that what shows is the new scene
            }
        }

        // Calls the script's method of that name, as Unity does, unless its object is gone; an error is printed and play goes on.
        static void Call(Component component, string name)
        {
            MethodInfo method = component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null || !Live.Contains(component.gameObject))
            {
                return;
            }
            try
            {
                method.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Output.WriteLine("error in " + component.GetType().Name + "." + name + ": " + e.InnerException);
            }
        }

        // The input devices: a point (x, y) is in pixels from the top left, as GUI rects are.
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, Screen.height - y, 0);
            Input.held = false;
            Input.up = true;
            Frame(new Vector2(x, y));
        }

        public static void Move(float x, float y)
        {
            Input.mousePosition = new Vector3(x, Screen.height - y, 0);
            Input.held = true;
            Frame();
        }

        public static void Up()
        {
            Input.held = false;
            Input.up = true;
            Frame();
        }

        public static void Key(KeyCode key)
        {
            Input.escape = key == KeyCode.Escape;
            Frame();
        }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameStep); i++)
            {
                Frame();
            }
        }

        // What the last frame drew, then each sprite on the screen at the pixel the scene's camera shows it.
        public static List<string> Look()
        {
            List<string> lines = new List<string>(GUI.drawn);
            Camera camera = Live.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
            if (camera == null)
            {
                return lines;
            }
            float scale = Screen.height / (2 * camera.orthographicSize);
            Vector3 eye = camera.transform.position;
            foreach (GameObject o in Live)
            {
                Sprite sprite = o.GetComponent<SpriteRenderer>()?.sprite;
                float x = Screen.width / 2f + (o.transform.position.x - eye.x) * scale;
                float y = Screen.height / 2f - (o.transform.position.y - eye.y) * scale;
                if (sprite != null && x >= 0 && x <= Screen.width && y >= 0 && y <= Screen.height)
                {
                    lines.Add("sprite " + sprite.name + " at (" + Math.Round(x) + ", " + Math.Round(y) + ")");
                }
            }
            return lines;
        }
    }
}
