// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts call, and Engine,
// the host's part of running a scene (a fresh scene, one frame, a key press). Unity itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent = null)
        {
            GameObject copy = original.Copy(original.name + "(Clone)", parent);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// Removes the object and, through Remove, its children at once, unlike Unity, which delays
        /// destruction to the end of the current frame.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            obj.transform.parent = null;
            obj.Remove();
        }
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && Engine.objects.Contains(this) && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only sets the flag; unlike Unity, no OnEnable or OnDisable is called.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Unlike Unity, which calls Awake and OnEnable as the component is added, nothing runs
        /// here; Start waits for the next Engine.Frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        internal GameObject Copy(string copyName, Transform parent)
        {
            GameObject copy = new GameObject(copyName);
            copy.activeSelf = activeSelf;
            copy.components = components.Select(c => c.CopyFor(copy)).ToList();
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.parent = parent;
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.Copy(child.gameObject.name, copy.transform);
            }
            return copy;
        }

        internal void Remove()
        {
            Engine.objects.Remove(this);
            foreach (Transform child in transform.children)
            {
                child.gameObject.Remove();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component CopyFor(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// position and localPosition are separate fields that are never kept in step, unlike
        /// Unity, where each follows from the other through the parent's transform.
        /// </summary>
        public Vector3 position;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            // Changing parent leaves both positions as they were, whereas Unity by default keeps
            // the world position and recomputes the local one.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                parentTransform?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        internal override Component CopyFor(GameObject owner)
        {
            Transform copy = (Transform)base.CopyFor(owner);
            copy.parentTransform = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Runs the routine to its first yield at once, but returns nothing where Unity returns a
        /// Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(this, routine);
        }

        public static void print(object message)
        {
            Console.Error.WriteLine(message);
        }

        internal void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal override Component CopyFor(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyFor(owner);
            copy.started = false;
            return copy;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // The host's part: what Unity does when it loads a scene and runs its frames.
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static List<(MonoBehaviour owner, IEnumerator routine, float wait)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

        public static void NewScene()
        {
            objects.Clear();
            routines.Clear();
            Input.pressed.Clear();
            Time.timeScale = 1;
            AudioListener.pause = false;
        }

        public static void Press(string key)
        {
            Input.pressed.Add(key);
        }

        // Start for each component new to this frame, then every Update, then the coroutines whose wait is over.
        public static void Frame(float seconds)
        {
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Input.down = Input.pressed;
            Input.pressed = new HashSet<string>();
            List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
            foreach (MonoBehaviour behaviour in live.Where(b => !b.started).ToList())
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in live)
            {
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.Call("Update");
                }
            }
            List<(MonoBehaviour owner, IEnumerator routine, float wait)> due = routines;
            routines = new List<(MonoBehaviour, IEnumerator, float)>();
            foreach ((MonoBehaviour owner, IEnumerator routine, float wait) in due)
            {
                if (!owner.gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (wait > Time.deltaTime)
                {
                    routines.Add((owner, routine, wait - Time.deltaTime));
                }
                else
                {
                    Resume(owner, routine);
                }
            }
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((owner, routine, (routine.Current as WaitForSeconds)?.seconds ?? 0));
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 way = target + current * -1;
            float distance = (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
            return distance <= maxDistanceDelta ? target : current + way * (maxDistanceDelta / distance);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1f);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static float unscaledDeltaTime;
    }

    public enum KeyCode
    {
        Escape
    }

    // A key is down in the one frame after the host presses it.
    public static class Input
    {
        internal static HashSet<string> pressed = new HashSet<string>();
        internal static HashSet<string> down = new HashSet<string>();

        public static bool GetKeyDown(string name)
        {
            return down.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key.ToString().ToLower());
        }
    }

    // Kept in a plain file in the working folder, so that it survives a restart as it does on a phone.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static int GetInt(string key)
        {
            return int.TryParse(GetString(key), out int value) ? value : 0;
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            File.WriteAllLines(file, Values.Select(pair => pair.Key + "\t" + pair.Value));
        }

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(file);
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Application
    {
        // The stand-in runs the game as a player build, never in the editor.
        public static bool isEditor
        {
            get { return false; }
        }

        /// <summary>
        /// Prints the address instead of opening it in a browser as Unity does.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("[link] " + url);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void PlayOneShot(AudioClip clip)
        {
            if (!AudioListener.pause)
            {
                Console.WriteLine("[sound] " + clip.name);
            }
        }

        /// <summary>
        /// Only marks the source as playing; unlike Unity, no clip is played.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class Texture : Object
    {
        public Texture(string name)
        {
            this.name = name;
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }
}
