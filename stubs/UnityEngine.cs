// Stand-in for the Unity engine (UnityEngine): a plain object model and frame loop, with only the
// members that the game's scripts call, plus the host's levers (Engine.Run, Engine.Reset,
// Input.SetKey, Input.mousePosition). It renders nothing and plays no sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The frame loop, driven by the host: each frame starts the behaviours not yet started, calls
    /// Update, resumes due Invoke calls and coroutines, then carries out the frame's destroys.
    /// </summary>
    public static class Engine
    {
        public const float step = 0.02f;
        internal static double now;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> toDestroy = new List<Object>();
        internal static List<Routine> routines = new List<Routine>();

        public static void Reset()
        {
            objects.Clear();
            toDestroy.Clear();
            routines.Clear();
            now = 0;
            Input.held.Clear();
            Input.last.Clear();
            PlayerPrefs.values.Clear();
            SceneManagement.SceneManager.Reset();
            Advertisements.Advertisement.loaded = null;
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++)
            {
                Frame();
            }
        }

        /// <summary>
        /// Unlike Unity, this loop never calls OnEnable, OnDisable, FixedUpdate, LateUpdate or
        /// OnDestroy.
        /// </summary>
        static void Frame()
        {
            now += step;
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in live.Where(b => !b.started && Runs(b)).ToList())
            {
                b.started = true;
                if (b.Call("Start") is IEnumerator routine)
                {
                    b.StartCoroutine(routine);
                }
            }
            foreach (var b in live.Where(Runs).ToList())
            {
                b.Call("Update");
            }
            foreach (var r in routines.Where(r => r.at <= now + 1e-6).ToList())
            {
                routines.Remove(r);
                if (!r.owner.dead && r.owner.gameObject.activeInHierarchy)
                {
                    Resume(r);
                }
            }
            foreach (var o in toDestroy.ToList())
            {
                o.Kill();
            }
            toDestroy.Clear();
            Input.last = new HashSet<KeyCode>(Input.held);
        }

        // A behaviour that is to be destroyed at the end of the frame gets no more Start or Update.
        static bool Runs(MonoBehaviour b) => b.enabled && !b.dead && !toDestroy.Contains(b) && b.gameObject.activeInHierarchy;

        internal static void Resume(Routine r)
        {
            try
            {
                if (!r.body.MoveNext())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return;
            }
            r.at = now + (r.body.Current is WaitForSeconds wait ? wait.seconds : step / 2);
            routines.Add(r);
        }
    }

    class Routine
    {
        public MonoBehaviour owner;
        public IEnumerator body;
        public double at;
    }

    public class Object
    {
        internal bool dead;

        public virtual string name { get; set; }

        public static implicit operator bool(Object o) => o != null && !o.dead;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object o)
        {
            if (o != null)
            {
                Engine.toDestroy.Add(o);
            }
        }

        public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).kept = true;

        internal virtual void Kill() => dead = true;
    }

    public class GameObject : Object
    {
        public Transform transform;
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Returns the active object of that name. A name that no object has stands for a blank
        /// placeholder of the unwritten scene, so it is made; an inactive one gives null.
        /// </summary>
        public static GameObject Find(string name)
        {
            // Unity's Find returns null whenever no active object has the name; this stub does so
            // only when an inactive one has it.
            var named = Engine.objects.Where(o => o.name == name).ToList();
            return named.FirstOrDefault(o => o.activeInHierarchy) ?? (named.Count > 0 ? null : new GameObject(name));
        }

        public T AddComponent<T>() where T : Component
        {
            var c = (T)Activator.CreateInstance(typeof(T));
            c.gameObject = this;
            components.Add(c);
            (c as MonoBehaviour)?.Call("Awake");
            return c;
        }

        /// <summary>The engine's own component types are made blank where missing; game scripts never are.</summary>
        public T GetComponent<T>() where T : Component
        {
            var c = components.OfType<T>().FirstOrDefault();
            // Unity's GetComponent returns null for any missing component, engine types included.
            return c == null && typeof(T).Namespace?.StartsWith("UnityEngine") == true ? AddComponent<T>() : c;
        }

        public void SendMessage(string methodName, object value = null)
        {
            // Unity's SendMessage logs an error by default when no component has the method; here
            // nothing is logged.
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                b.Call(methodName, value);
            }
        }

        internal override void Kill()
        {
            dead = true;
            Engine.objects.Remove(this);
            transform.parent = null;
            foreach (var child in transform.children.ToList())
            {
                child.gameObject.Kill();
            }
            components.ForEach(c => c.dead = true);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal override void Kill()
        {
            dead = true;
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>World position; children follow their parent's moves. Angles are kept in 0 to 360.</summary>
    public class Transform : Component
    {
        Vector3 worldPosition, angles;
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get => worldPosition;
            set
            {
                var moved = value - worldPosition;
                worldPosition = value;
                children.ForEach(c => c.position += moved);
            }
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>
        /// Rotating or scaling a parent neither turns nor moves its children here, as it would in
        /// Unity.
        /// </summary>
        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;

        public void Rotate(Vector3 eulers) => eulerAngles += eulers;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs at once up to the first yield.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Routine { owner = this, body = routine });

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));

        public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Call(methodName);
        }

        public static void print(object message) => Debug.Log(message);

        /// <summary>Calls a method of the script by name, as the engine does; an exception is logged.</summary>
        internal object Call(string methodName, object value = null)
        {
            var method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (value == null ? 0 : 1));
            try
            {
                return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, value == null ? null : new[] { value }, null);
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return null;
            }
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 back => new Vector3(0, 0, -1);

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public static Color blue => new Color(0, 0, 1, 1);
        public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
        public static Color white => new Color(1, 1, 1, 1);
    }

    /// <summary>Orthographic, five units from the middle to the top of a screen 1000 pixels high.</summary>
    public class Camera : Behaviour
    {
        public float aspect = 1.5f;

        /// <summary>
        /// Unity's Camera.main is the first enabled camera tagged MainCamera; this stub looks it up
        /// by the name Main Camera, and its aspect stays 1.5 whatever the screen.
        /// </summary>
        public static Camera main => GameObject.Find("Main Camera")?.GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var centre = transform.position;
            return new Vector3(centre.x + (position.x - 500 * aspect) / 100, centre.y + (position.y - 500) / 100, position.z);
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), last = new HashSet<KeyCode>();

        public static void SetKey(KeyCode key, bool down)
        {
            if (down)
            {
                held.Add(key);
            }
            else
            {
                held.Remove(key);
            }
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !last.Contains(key);
    }

    public static class Time
    {
        /// <summary>
        /// Each frame is exactly 0.02 seconds, where Unity's deltaTime follows real time.
        /// </summary>
        public static float deltaTime => Engine.step;
    }

    public class SpriteRenderer : Behaviour
    {
        public Color color = Color.white;
        public int sortingOrder;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip clip) => isPlaying = true;
    }

    public class Animator : Behaviour
    {
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class PolygonCollider2D : Behaviour
    {
    }

    public class Sprite : Object
    {
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>The upper bound is left out.</summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Application
    {
        /// <summary>
        /// OpenURL and Quit only log; a Unity player would open the link or quit.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("Open URL: " + url);

        public static void Quit() => Debug.Log("Application quit");
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Only ints are kept, in memory, and Engine.Reset clears them; Unity's PlayerPrefs also
        /// keeps floats and strings and writes them to lasting storage.
        /// </summary>
        internal static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void RemoveListener(UnityAction call) => listeners.Remove(call);

        public void Invoke() => listeners.ToList().ForEach(l => l());
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        float fill = 1;

        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
        public bool interactable = true;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    /// <summary>
    /// Loading destroys every object not kept by DontDestroyOnLoad and raises sceneLoaded, where the
    /// host puts that scene's objects in. A scene loaded by number is named by it.
    /// </summary>
    public static class SceneManager
    {
        static Scene active;
        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => Load(new Scene { name = sceneName, buildIndex = -1 });

        public static void LoadScene(int sceneBuildIndex) => Load(new Scene { name = sceneBuildIndex.ToString(), buildIndex = sceneBuildIndex });

        /// <summary>
        /// Unity's LoadSceneAsync loads over later frames and returns an AsyncOperation; this one
        /// loads at once and returns nothing.
        /// </summary>
        public static void LoadSceneAsync(string sceneName) => LoadScene(sceneName);

        /// <summary>
        /// Unity finishes LoadScene in the next frame; here old objects are killed and sceneLoaded
        /// is raised before the call returns, and a scene loaded by name gets build index -1.
        /// </summary>
        static void Load(Scene scene)
        {
            foreach (var o in Engine.objects.Where(o => !o.kept && o.transform.parent == null).ToList())
            {
                o.Kill();
            }
            active = scene;
            Debug.Log("Scene loaded: " + scene.name);
            sceneLoaded?.Invoke(scene);
        }

        internal static void Reset()
        {
            active = default;
            sceneLoaded = null;
        }
    }
}
