// Stand-in for Unity's engine (UnityEngine): objects, components and transforms kept in memory, a picking
// raycast against box colliders, a perspective camera, input and screen state that the host sets, player
// preferences kept in a file, and resources found as files under Application.dataPath + "/Resources".
// Plain, and only the members that the scripts and the player call; Unity itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;
        public virtual string name { get => objectName; set => objectName = value; }

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static implicit operator bool(Object o) => Alive(o);
        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        /// <summary>
        /// Only the same reference is equal here. Unity's Equals uses the same null-aware test as
        /// ==, so a destroyed object equals null in Unity but not here.
        /// </summary>
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

        public static Object Instantiate(Object original)
        {
            if (original is GameObject go) return go.Clone(null);
            var c = (Component)original;
            int index = c.gameObject.components.IndexOf(c);
            return c.gameObject.Clone(null).components[index];
        }

        // Deferred to the end of the frame, as in Unity.
        public static void Destroy(Object o) => Host.destroyQueue.Add(o);
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            all.Add(this);
        }

        /// <summary>
        /// Only the flag changes. Unity also calls OnEnable or OnDisable on the object's scripts,
        /// which is not done here.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());
        public Component AddComponent(Type componentType) => Attach((Component)Activator.CreateInstance(componentType));

        Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour m) Host.scripts.Add(m);
            return c;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponentInChildren(Type type) => GetComponentsInChildren(type).FirstOrDefault();
        public T GetComponentInChildren<T>() where T : Component => (T)GetComponentInChildren(typeof(T));

        // The object itself and its active children, depth first.
        public Component[] GetComponentsInChildren(Type type)
        {
            var found = new List<Component>(components.Where(type.IsInstanceOfType));
            foreach (var child in transform.children.Where(t => t.gameObject.activeSelf))
                found.AddRange(child.gameObject.GetComponentsInChildren(type));
            return found.ToArray();
        }

        /// <summary>
        /// Matches the whole name only. Unity also accepts a path such as "Parent/Child" that walks
        /// the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();

        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, activeSelf = activeSelf };
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (var c in components.Skip(1)) copy.Attach(c.Copy());
            foreach (var child in transform.children.ToList()) child.gameObject.Clone(copy.transform);
            return copy;
        }

        internal void Remove()
        {
            destroyed = true;
            all.Remove(this);
            foreach (var c in components) c.destroyed = true;
            foreach (var child in transform.children.ToList()) child.gameObject.Remove();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponentInChildren(Type type) => gameObject.GetComponentInChildren(type);
        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
        public Component[] GetComponentsInChildren(Type type) => gameObject.GetComponentsInChildren(type);
        // A copy for Instantiate; components that hold their own listeners or materials override it.
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get => parentTransform; set => SetParent(value, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            var pos = position;
            var rot = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
            }
        }

        public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition
                : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition);
            set
            {
                if (parentTransform == null) { localPosition = value; return; }
                var local = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
                var s = parentTransform.lossyScale;
                localPosition = new Vector3(local.x / s.x, local.y / s.y, local.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
        public void LookAt(Vector3 worldPosition, Vector3 worldUp) => rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // Runs to the first yield now, then resumes in later frames (see Host).
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { routine = routine, owner = this };
            Host.coroutines.Add(c);
            Host.Resume(c);
            return c;
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
    }

    public sealed class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal int frame;
        internal float resumeAt;
        internal AsyncOperation operation;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        internal Action complete;
        /// <summary>
        /// The load takes a fixed three frames. Host.Frame counts it down, so progress reads 0.3,
        /// then 0.6, and the load completes in the third frame. Unity's takes as long as the real
        /// load.
        /// </summary>
        internal int framesLeft = 3;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
        public Material() { }
        public Material(Material source) { name = source.name; color = source.color; }
    }

    public class Texture : Object { }
    public class Sprite : Object { }
    public class Font : Object { }

    public class Renderer : Component
    {
        /// <summary>
        /// Stands in for the mesh: bounds is a box of this size centred on the transform's
        /// position. Unity takes the bounds from the mesh instead.
        /// </summary>
        public Vector3 size = Vector3.one;
        Material[] shared = { new Material { name = "Default-Material" } };
        bool instanced;
        public Bounds bounds => Bounds.World(transform, size);

        // Reading gives this renderer's own copies, named "<name> (Instance)", as Unity does.
        public Material[] materials
        {
            get
            {
                if (!instanced)
                {
                    shared = shared.Select(m => new Material(m) { name = m.name + " (Instance)" }).ToArray();
                    instanced = true;
                }
                return shared;
            }
        }

        public Material material
        {
            get => materials[0];
            set { shared = new[] { value }; instanced = false; }
        }

        internal override Component Copy()
        {
            var copy = (Renderer)base.Copy();
            copy.shared = (Material[])shared.Clone();
            copy.instanced = false;
            return copy;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Every collider is a box of this size centred on the transform's position. Unity's
        /// BoxCollider also has a center offset.
        /// </summary>
        public Vector3 size = Vector3.one;
        public Bounds bounds => Bounds.World(transform, size);
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
        public Vector3 point;
    }

    public static class Physics
    {
        // Nearest enabled collider of an active object that the ray meets.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            foreach (var go in GameObject.all.Where(g => g.activeInHierarchy))
            {
                // Only the first Collider of each object is tested, and a ray that starts inside a
                // box hits it at distance 0. Unity checks every collider and does not detect
                // colliders that contain the ray's origin.
                var c = go.GetComponent<Collider>();
                if (c == null || !c.enabled) continue;
                float t = c.bounds.Intersect(ray);
                if (t >= 0 && t < hitInfo.distance)
                    hitInfo = new RaycastHit { collider = c, distance = t, point = ray.origin + ray.direction * t };
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;
        public float aspect => (float)Screen.width / Screen.height;
        public Color backgroundColor { get; set; }

        /// <summary>
        /// The enabled flag is not checked here. Unity's Camera.main returns the first enabled
        /// camera tagged MainCamera.
        /// </summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        float HalfHeight => Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2);

        /// <summary>
        /// The ray starts at the camera's position here, while Unity's ray starts on the near clip
        /// plane.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position, transform.rotation * new Vector3(
            (2 * p.x / Screen.width - 1) * HalfHeight * aspect, (2 * p.y / Screen.height - 1) * HalfHeight, 1));

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            return new Vector3((v.x / v.z / (HalfHeight * aspect) + 1) * Screen.width / 2, (v.y / v.z / HalfHeight + 1) * Screen.height / 2, v.z);
        }
    }

    public class Canvas : Behaviour
    {
        public float scaleFactor { get; set; } = 1;
    }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(160, 30);
        public Vector2 anchoredPosition { get; set; }
        public Vector2 offsetMax { get; set; }
        public Rect rect => new Rect(0, 0, sizeDelta.x, sizeDelta.y);
    }

    // Plays no animation: it records the state last asked for, which the host shows.
    public class Animator : Behaviour
    {
        public string state { get; private set; }
        public float speed { get; set; } = 1;
        public void Play(string stateName, int layer, float normalizedTime) => state = stateName;
    }

    public enum KeyCode { LeftControl, RightControl }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
    public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
    public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Italian = 21, Japanese = 22, Korean = 23, Portuguese = 28, Russian = 30, Spanish = 34, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public struct Resolution
    {
        public int width, height;
    }

    // Set by the host each frame: buttons pressed or released this frame, the pointer, keys held, touches.
    public static class Input
    {
        static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
        static Vector3 pointer, moved;
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        public static float scrollDelta;
        public static Touch[] touches { get; set; } = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];

        public static Vector3 mousePosition
        {
            get => pointer;
            set { moved += value - pointer; pointer = value; }
        }

        public static void SetMouseButton(int button, bool pressed)
        {
            if (pressed && !held[button]) down[button] = true;
            if (!pressed && held[button]) up[button] = true;
            held[button] = pressed;
        }

        public static bool GetMouseButton(int button) => held[button];
        public static bool GetMouseButtonDown(int button) => down[button];
        public static bool GetMouseButtonUp(int button) => up[button];
        public static bool GetKey(KeyCode key) => keysHeld.Contains(key);

        // Mouse axes are the pointer's movement this frame in Unity's default units (a tenth of a pixel).
        public static float GetAxis(string axisName) =>
            axisName == "Mouse X" ? moved.x * 0.1f : axisName == "Mouse Y" ? moved.y * 0.1f : axisName == "Mouse ScrollWheel" ? scrollDelta : 0;

        internal static void EndFrame()
        {
            System.Array.Clear(down, 0, 3);
            System.Array.Clear(up, 0, 3);
            moved = Vector3.zero;
            scrollDelta = 0;
        }

        internal static void Reset()
        {
            EndFrame();
            System.Array.Clear(held, 0, 3);
            pointer = Vector3.zero;
            keysHeld.Clear();
            touches = new Touch[0];
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
        public static float dpi { get; set; } = 96;
        public static bool fullScreen { get; set; }
        public static Resolution currentResolution { get; set; } = new Resolution { width = 1920, height = 1080 };

        /// <summary>
        /// Takes effect at once here. Unity applies a resolution change when the current frame
        /// ends.
        /// </summary>
        public static void SetResolution(int w, int h, bool full)
        {
            width = w;
            height = h;
            fullScreen = full;
        }
    }

    public static class Time
    {
        /// <summary>
        /// A fixed step that the host may set. Unity measures it each frame and does not let
        /// scripts set it.
        /// </summary>
        public static float deltaTime { get; set; } = 1 / 30f;
        public static float time { get; internal set; }
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static string dataPath { get; set; } = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        public static string streamingAssetsPath => dataPath + "/StreamingAssets";
        public static string persistentDataPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "anatomy-viewer");
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        // The stand-in has no operating system to hand the URL to: it prints the request.
        public static void OpenURL(string url) => Host.Print("OpenURL: " + url);

        // The host makes the scene when the load completes, a few frames later.
        public static AsyncOperation LoadLevelAdditiveAsync(string levelName)
        {
            var op = new AsyncOperation { complete = () => Host.sceneLoader?.Invoke(levelName) };
            Host.operations.Add(op);
            return op;
        }
    }

    // Kept in a file under persistentDataPath, one "key<TAB>value" line each, so choices last to the next start.
    public static class PlayerPrefs
    {
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, string> Read() => File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(l => l.Split(new[] { '\t' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        /// <summary>
        /// Each Set reads and rewrites the whole file at once. Unity keeps preferences in memory
        /// and writes them on PlayerPrefs.Save or on quit.
        /// </summary>
        static void Write(string key, string value)
        {
            var prefs = Read();
            prefs[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "\t" + p.Value));
        }

        public static bool HasKey(string key) => Read().ContainsKey(key);
        public static int GetInt(string key) => Read().TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : 0;
        public static string GetString(string key) => Read().TryGetValue(key, out var v) ? v : "";
        public static void SetInt(string key, int value) => Write(key, value.ToString());
        public static void SetString(string key, string value) => Write(key, value);
    }

    // A blank placeholder of the asked type where a file Resources/<path>.* exists, else null.
    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path));
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            var asset = (Object)Activator.CreateInstance(systemTypeInstance);
            asset.name = Path.GetFileName(path);
            return asset;
        }

        /// <summary>
        /// Without a type the placeholder is always a Material here. Unity returns the asset as
        /// whatever type it is.
        /// </summary>
        public static Object Load(string path) => Load(path, typeof(Material));

        public static void UnloadUnusedAssets() { }
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Print(message?.ToString());
        public static void LogError(object message, Object context) => Host.Print("Error: " + message);
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects => true;
        public static bool supportsRenderTextures => true;
        public static int systemMemorySize { get; set; } = 8192;
        public static int graphicsMemorySize { get; set; } = 1024;
        public static string deviceModel { get; set; } = "Desktop computer";
    }

    public static class QualitySettings
    {
        public static int antiAliasing { get; set; } = 2;
    }

    // Reads file: URLs, and jar:file:<archive>!/<entry> URLs inside a zip archive, at once.
    public class WWW
    {
        /// <summary>
        /// Always true, since the constructor has already read the whole file. Unity's WWW
        /// downloads in the background and reports false until it finishes.
        /// </summary>
        public bool isDone => true;
        public byte[] bytes { get; }

        public WWW(string url)
        {
            if (url.StartsWith("jar:file://"))
            {
                var parts = url.Substring("jar:file://".Length).Split(new[] { "!/" }, 2, StringSplitOptions.None);
                using (var zip = ZipFile.OpenRead(parts[0]))
                using (var stream = zip.GetEntry(parts[1]).Open())
                using (var copy = new MemoryStream())
                {
                    stream.CopyTo(copy);
                    bytes = copy.ToArray();
                }
            }
            else bytes = File.ReadAllBytes(new Uri(url).LocalPath);
        }

        // Form encoding: spaces become '+', other reserved characters %XX.
        public static string EscapeURL(string s) => Uri.EscapeDataString(s).Replace("%20", "+");
    }

    public static class Random { }
}
