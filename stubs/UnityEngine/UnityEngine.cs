// Stand-in for the Unity engine: only the members the game's scripts call, and a frame loop for the host.
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 right => new Vector3(1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion { }

    /// <summary>
    /// Unity's Color is a struct with RGBA fields; here it is an enum with three named values.
    /// </summary>
    public enum Color { gray, green, red }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class GameObject
    {
        public static List<GameObject> all = new();
        public string name;
        public bool activeSelf = true;
        public Transform transform = new();
        public List<Component> components = new();

        // A prefab stays outside the scene until Instantiate copies it in.
        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            if (!prefab) all.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static IEnumerable<Component> Active() => all.Where(g => g.activeSelf).SelectMany(g => g.components).ToList();
    }

    public class Component
    {
        public GameObject gameObject;
        internal bool started;
        public Transform transform => gameObject.transform;

        internal static Dictionary<GameObject, float> destroy = new();
        internal static float clock;

        public static void Destroy(GameObject obj, float t = 0) =>
            destroy[obj] = Math.Min(destroy.GetValueOrDefault(obj, float.MaxValue), clock + t);

        public static T FindObjectOfType<T>() => GameObject.Active().OfType<T>().FirstOrDefault();

        /// <summary>
        /// The clone keeps the original's name, unlike Unity, which appends "(Clone)". It is always
        /// active, and its components are shallow copies, whereas Unity keeps the prefab's active
        /// state.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var g = new GameObject(original.name);
            g.transform.position = position;
            g.transform.rotation = rotation;
            foreach (var c in original.components)
            {
                var copy = (Component)c.MemberwiseClone();
                copy.gameObject = g;
                g.components.Add(copy);
            }
            return g;
        }

        internal bool Call(string method)
        {
            var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(this, null);
            return m != null;
        }
    }

    public class MonoBehaviour : Component { }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("som: " + gameObject.name);
    }

    // Orthographic, 800 x 600 pixels, orthographicSize 5: 60 pixels make one unit.
    public class Camera : Component
    {
        public static Camera main => FindObjectOfType<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 p) =>
            new Vector3(transform.position.x + (p.x - 400) / 60, transform.position.y + (p.y - 300) / 60, p.z);
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool click;
        internal static KeyCode key;
        public static bool GetMouseButtonDown(int button) => button == 0 && click;
        public static bool GetKeyDown(KeyCode k) => k != KeyCode.None && k == key;
    }

    public static class Time
    {
        public static float deltaTime, timeScale = 1;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> valores = new();
        public static int GetInt(string key) => valores.GetValueOrDefault(key);
        /// <summary>
        /// Values live only in memory for the process, unlike Unity, which persists them between
        /// runs.
        /// </summary>
        public static void SetInt(string key, int value) => valores[key] = value;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)MathF.Floor(f);
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public static class Application
    {
        public static bool quit;
        public static void Quit() => quit = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new();
        static string active, pending;

        public static void LoadScene(string name) => pending = name;
        public static Scene GetActiveScene() => new Scene { name = active };

        // One frame: the pending scene, the click, Start, Update, then what is due to be destroyed.
        public static void Frame(float seconds, bool click = false, KeyCode key = KeyCode.None)
        {
            if (pending != null)
            {
                GameObject.all.Clear();
                Component.destroy.Clear();
                active = pending;
                pending = null;
                scenes[active]();
            }
            Time.deltaTime = seconds * Time.timeScale;
            Component.clock += Time.deltaTime;
            Input.click = click;
            Input.key = key;
            // Any active object within 0.5 units of the point on each axis can be hit, unlike
            // Unity, which needs a Collider for OnMouseDown.
            if (click)
            {
                var m = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                GameObject.all.Where(g => g.activeSelf && Math.Abs(g.transform.position.x - m.x) <= .5f && Math.Abs(g.transform.position.y - m.y) <= .5f)
                    .FirstOrDefault(g => g.components.Any(c => c.Call("OnMouseDown")));
            }
            foreach (var c in GameObject.Active())
            {
                if (!c.started)
                {
                    c.started = true;
                    c.Call("Start");
                }
            }
            foreach (var c in GameObject.Active())
            {
                if (c.started) c.Call("Update");
            }
            GameObject.all.RemoveAll(g => Component.destroy.TryGetValue(g, out var t) && t <= Component.clock);
        }
    }
}
