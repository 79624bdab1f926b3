// Stand-in for the Unity engine (UnityEngine): the objects, components, maths and services the
// game's scripts call, and the player's frame loop (Engine), which loads scenes and runs Awake,
// Start, Update, LateUpdate, OnTriggerEnter, Invokes and coroutines. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        /// <summary>The first component of that type on an active object of the loaded scene.</summary>
        public static Object FindObjectOfType(Type type)
        {
            return Engine.objects.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public class GameObject : Object
    {
        public Transform transform;
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy { get { return activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }
        /// <summary>
        /// Unlike Unity, activating sends no OnEnable, nor Awake to an object that was inactive at
        /// load; this stub only sets the flag.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>
        /// Unity calls Awake at once on a MonoBehaviour added to an active object; this stub calls
        /// nothing, so a script added after a scene load never gets Awake.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            // A copy of the name at this moment; in Unity a component's name is its GameObject's
            // name, so later renames carry over.
            component.name = name;
            if (component is Transform t)
            {
                if (transform) { t.parent = transform.parent; components.Remove(transform); }
                transform = t;
            }
            components.Add(component);
            return component;
        }

        /// <summary>An active object of the loaded scene by name.</summary>
        public static GameObject Find(string name)
        {
            // Matches the name only; Unity's Find also takes a path such as "a/b".
            return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public bool CompareTag(string tag) { return gameObject.tag == tag; }

        public T GetComponentInChildren<T>()
        {
            // Searches inactive children too, unlike Unity's default, which returns only
            // components on active objects.
            var found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
                found = transform.GetChild(i).GetComponentInChildren<T>();
            return found;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) { Debug.Log(message); }

        /// <summary>Calls the named method after the given seconds of scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, due = Time.time + time });
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Step(new Engine.Pending { owner = this, routine = routine });
            return new Coroutine();
        }
    }

    public class Coroutine { }

    public class Transform : Component
    {
        /// <summary>
        /// Plain world values: unlike Unity, moving or turning a parent leaves its children where
        /// they were.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value) value.children.Add(this);
            }
        }

        /// <summary>A direct child by name, active or not.</summary>
        public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }
        /// <summary>
        /// Find and FindChild here take a plain name; Unity's also accept a path with '/' between
        /// names.
        /// </summary>
        public Transform FindChild(string name) { return Find(name); }

        public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
    }

    public class RectTransform : Transform
    {
        public Rect rect;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
    }

    /// <summary>Rotations as Unity composes them: Euler angles apply z, then x, then y.</summary>
    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        static Quaternion AngleAxis(double degrees, double ax, double ay, double az)
        {
            double half = degrees * Math.PI / 360;
            double s = Math.Sin(half);
            return new Quaternion((float)(ax * s), (float)(ay * s), (float)(az * s), (float)Math.Cos(half));
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            return AngleAxis(y, 0, 1, 0) * AngleAxis(x, 1, 0, 0) * AngleAxis(z, 0, 0, 1);
        }

        /// <summary>Faces along forward with the world's up kept up.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            double yaw = Math.Atan2(forward.x, forward.z) * 180 / Math.PI;
            double pitch = Math.Asin(-forward.y / forward.magnitude) * 180 / Math.PI;
            return Euler((float)pitch, (float)yaw, 0);
        }

        public Vector3 eulerAngles
        {
            get
            {
                // Rotation matrix terms of Ry * Rx * Rz.
                double m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
                double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
                double ex = Math.Asin(Math.Max(-1, Math.Min(1, -m12)));
                double ey = Math.Atan2(m02, m22), ez = Math.Atan2(m10, m11);
                return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
            }
        }

        static float Degrees(double radians)
        {
            double d = radians * 180 / Math.PI;
            return (float)(d < 0 ? d + 360 : d);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(p.x, p.y, p.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }

        /// <summary>Lerps the short way round the circle.</summary>
        public static float LerpAngle(float a, float b, float t)
        {
            float delta = ((b - a) % 360 + 360) % 360;
            if (delta > 180) delta -= 360;
            return a + delta * Math.Clamp(t, 0, 1);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        /// <summary>Scaled seconds since the program began.</summary>
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
        public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static bool quitting;
        public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }
        /// <summary>
        /// Unity's Quit ends the player; here only the flag is set, and the current frame and
        /// command run on.
        /// </summary>
        public static void Quit() { Console.WriteLine("quit"); quitting = true; }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; Console.WriteLine("sound: " + name + " plays"); }
        public void Stop() { isPlaying = false; Console.WriteLine("sound: " + name + " stops"); }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public Material sharedMaterial = new Material();
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component { }
    public class Camera : Behaviour { }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    /// <summary>Pixels kept row by row from the bottom; a new texture is readable and white.</summary>
    public class Texture2D : Object
    {
        public readonly int width, height;
        Color32[] pixels;
        public bool isReadable { get; private set; } = true;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = Enumerable.Repeat(new Color32(255, 255, 255, 255), width * height).ToArray();
        }

        public Color32[] GetPixels32()
        {
            if (!isReadable) throw new UnityException("Texture '" + name + "' is not readable, the texture memory can not be accessed from scripts.");
            return (Color32[])pixels.Clone();
        }

        public void SetPixels32(Color32[] colors) { pixels = (Color32[])colors.Clone(); }

        /// <summary>makeNoLongerReadable drops the script's access, as Unity's Apply does.</summary>
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { if (makeNoLongerReadable) isReadable = false; }

        /// <summary>Samples at UV coordinates, repeating outside 0..1, between the four nearest pixels.</summary>
        public Color GetPixelBilinear(float u, float v)
        {
            GetPixels32();
            float px = u * width - 0.5f, py = v * height - 0.5f;
            int x0 = (int)Math.Floor(px), y0 = (int)Math.Floor(py);
            float fx = px - x0, fy = py - y0;
            Color c00 = Pixel(x0, y0), c10 = Pixel(x0 + 1, y0), c01 = Pixel(x0, y0 + 1), c11 = Pixel(x0 + 1, y0 + 1);
            Func<Func<Color, float>, float> mix = part =>
                Mathf.Lerp(Mathf.Lerp(part(c00), part(c10), fx), Mathf.Lerp(part(c01), part(c11), fx), fy);
            return new Color(mix(c => c.r), mix(c => c.g), mix(c => c.b), mix(c => c.a));
        }

        Color Pixel(int x, int y)
        {
            var p = pixels[((y % height + height) % height) * width + (x % width + width) % width];
            return new Color(p.r / 255f, p.g / 255f, p.b / 255f, p.a / 255f);
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        /// <summary>
        /// The pivot is ignored; Unity's sprite keeps it.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
    }

    public static class RectTransformUtility
    {
        /// <summary>For a screen-space overlay canvas (no camera): the point relative to the rect's position.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // Pivot, rotation and scale are ignored, though Unity's conversion takes them into
            // account.
            localPoint = new Vector2(screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
            return true;
        }
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// The Unity player's part: loads scenes (the host builds each scene's objects through
    /// BuildScene) and runs frames.
    /// </summary>
    public static class Engine
    {
        public static Action<int> BuildScene;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static int? sceneToLoad;

        internal class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float due;
        }

        /// <summary>Drops the old scene with its Invokes and coroutines, builds the new one and wakes it.</summary>
        public static void LoadScene(int index)
        {
            sceneToLoad = null;
            foreach (var g in objects) { g.destroyed = true; g.components.ForEach(c => c.destroyed = true); }
            objects.Clear();
            invokes.Clear();
            Application.loadedLevel = index;
            Console.WriteLine("scene " + index + " loaded");
            BuildScene(index);
            foreach (var b in Behaviours().Where(b => b.gameObject.activeInHierarchy).ToList()) Send(b, "Awake");
        }

        /// <summary>One frame: Start, Update, LateUpdate, then the due Invokes and coroutines, then a pending load.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var b in Running().Where(b => !b.started).ToList())
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in Running().Where(b => b.started).ToList()) Send(b, "Update");
            foreach (var b in Running().Where(b => b.started).ToList()) Send(b, "LateUpdate");
            // Unity resumes coroutines after Update and before LateUpdate; here they resume after
            // LateUpdate.
            foreach (var p in invokes.Where(p => p.due <= Time.time).ToList())
            {
                // Unity stops a coroutine when its object is deactivated; here only a destroyed
                // owner ends one.
                if (!invokes.Remove(p) || !p.owner) continue;
                if (p.routine == null) Send(p.owner, p.method);
                else Step(p);
            }
            if (sceneToLoad.HasValue) LoadScene(sceneToLoad.Value);
        }

        /// <summary>Runs a coroutine to its next yield and schedules the rest.</summary>
        internal static void Step(Pending p)
        {
            if (!p.routine.MoveNext()) return;
            var wait = p.routine.Current as WaitForSeconds;
            p.due = Time.time + (wait == null ? 0 : wait.seconds);
            invokes.Add(p);
        }

        /// <summary>The collider's object enters a trigger on who: OnTriggerEnter on its behaviours.</summary>
        public static void Trigger(GameObject who, Collider other)
        {
            // Unity sends OnTriggerEnter to both objects; this stub sends it only to the
            // behaviours of who.
            foreach (var b in who.components.OfType<MonoBehaviour>().ToList())
                Send(b, "OnTriggerEnter", other);
        }

        static IEnumerable<MonoBehaviour> Behaviours() { return objects.SelectMany(g => g.components).OfType<MonoBehaviour>(); }
        static IEnumerable<MonoBehaviour> Running() { return Behaviours().Where(b => b.enabled && b.gameObject.activeInHierarchy); }

        static void Send(MonoBehaviour b, string method, params object[] args)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || b.destroyed) return;
            try { m.Invoke(b, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene loads at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) { Engine.sceneToLoad = sceneBuildIndex; }
    }
}
