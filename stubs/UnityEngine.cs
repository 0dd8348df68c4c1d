/*
 * Stand-in for the Unity engine (not Unity itself): the members of UnityEngine,
 * UnityEngine.Events and UnityEngine.SceneManagement that the game's scripts call, plus what the
 * console host needs to run them. Engine keeps the scene graph and runs the loop on a simulated
 * clock that only the host advances, one fixed frame at a time: Awake when a component is added,
 * OnEnable/OnDisable as it becomes active or inactive, Start once before its first frame, then
 * Update, Invoke and coroutines every frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        /// <summary>
        /// Takes only a GameObject in this stub, and a component argument fails the cast. The
        /// object is destroyed at once, unlike Unity, which also destroys components and defers
        /// destruction until after the current frame's update loop.
        /// </summary>
        public static void Destroy(Object obj) { Engine.Destroy((GameObject)obj); }

        /// <summary>
        /// Takes only a GameObject in this stub, and a component argument fails the cast. Unity
        /// also accepts a component and keeps its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).persistent = true; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || ((a is null || a.destroyed) && (b is null || b.destroyed)); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool persistent;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform();
            Attach(transform);
            Engine.roots.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            var all = Subtree().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            var was = all.Select(b => b.isActiveAndEnabled).ToList();
            active = value;
            for (int i = 0; i < all.Count; i++)
                if (all[i].isActiveAndEnabled != was[i]) all[i].Message(was[i] ? "OnDisable" : "OnEnable");
        }

        internal IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (var child in transform.children.ToArray())
                foreach (var g in child.gameObject.Subtree()) yield return g;
        }

        public T AddComponent<T>() where T : Component
        {
            var component = Activator.CreateInstance<T>();
            Attach(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
                behaviour.Message("Awake");
                if (behaviour.isActiveAndEnabled) behaviour.Message("OnEnable");
            }
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject?.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Quaternion localRotation;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform is null) Engine.roots.Remove(gameObject); else parentTransform.children.Remove(this);
                parentTransform = value;
                if (value is null) Engine.roots.Add(gameObject); else value.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        /// <summary>
        /// Matches only a direct child by its exact name, unlike Unity's Transform.Find, which also
        /// follows paths separated by '/'.
        /// </summary>
        public Transform Find(string n) { return children.FirstOrDefault(c => c.name == n); }
    }

    public class RectTransform : Transform { }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                bool was = isActiveAndEnabled;
                on = value;
                if (this is MonoBehaviour behaviour && was != isActiveAndEnabled) behaviour.Message(value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled { get { return on && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool started;

        // Calls a method by name, public or not, declared here or in a base class, as Unity does.
        internal void Message(string method)
        {
            var key = (GetType(), method);
            if (!methods.TryGetValue(key, out var info))
            {
                for (var t = GetType(); info == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    info = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = info;
            }
            try { info?.Invoke(this, null); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Pending(this, methodName, Time.time + time)); }
        public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(p => p.owner == this && p.method == methodName); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.Resume(coroutine);
            return coroutine;
        }

        /// <summary>
        /// Stops every routine of this behaviour whose iterator type name starts with the method
        /// name in angle brackets. Unity's string overload stops only coroutines that were started
        /// by name.
        /// </summary>
        public void StopCoroutine(string methodName)
        {
            Engine.coroutines.RemoveAll(c => c.owner == this && c.routine.GetType().Name.StartsWith("<" + methodName + ">"));
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool realtime;
        internal float resumeAt;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    /// <summary>The engine loop and scene graph; only the host calls its public members.</summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Builds the named scene; set by the host, called by SceneManager.LoadScene.</summary>
        public static Action<string> sceneBuilder;

        public static IEnumerable<GameObject> Roots { get { return roots; } }

        internal class Pending
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal readonly float due;
            internal Pending(MonoBehaviour owner, string method, float due) { this.owner = owner; this.method = method; this.due = due; }
        }

        public static void Step()
        {
            Time.unscaledDeltaTime = FrameTime;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.unscaledTime += FrameTime;
            Time.time += Time.deltaTime;
            foreach (var b in behaviours.ToArray())
                if (!b.started && b.isActiveAndEnabled) { b.started = true; b.Message("Start"); }
            foreach (var b in behaviours.ToArray())
                if (b.isActiveAndEnabled) b.Message("Update");
            foreach (var p in invokes.Where(p => p.due <= Time.time).OrderBy(p => p.due).ToArray())
                if (invokes.Remove(p) && !p.owner.destroyed) p.owner.Message(p.method);
            foreach (var c in coroutines.ToArray())
                if (coroutines.Contains(c) && (c.realtime ? Time.unscaledTime : Time.time) >= c.resumeAt) Resume(c);
            Input.down.Clear();
        }

        /// <summary>Advances the clock by the given seconds in fixed frames.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Step();
        }

        /// <summary>Drops every object, kept ones included, and rewinds the clock.</summary>
        public static void Reset()
        {
            foreach (var root in roots.ToArray()) Destroy(root);
            invokes.Clear();
            coroutines.Clear();
            Time.timeScale = 1f;
            Time.time = Time.unscaledTime = 0f;
        }

        internal static void Resume(Coroutine c)
        {
            coroutines.Remove(c);
            if (c.owner.destroyed || !c.routine.MoveNext()) return;
            var wait = c.routine.Current;
            c.realtime = wait is WaitForSecondsRealtime;
            // Any yielded value other than the two wait types resumes on the next frame. Unity
            // instead waits for a yielded Coroutine to finish.
            c.resumeAt = wait is WaitForSeconds scaled ? Time.time + scaled.seconds
                : wait is WaitForSecondsRealtime real ? Time.unscaledTime + real.seconds
                : Time.time;
            coroutines.Add(c);
        }

        internal static void Destroy(GameObject gameObject)
        {
            gameObject.SetActive(false);
            foreach (var g in gameObject.Subtree().ToArray())
            {
                g.destroyed = true;
                foreach (var c in g.components) c.destroyed = true;
            }
            if (gameObject.transform.parent is null) roots.Remove(gameObject); else gameObject.transform.parent.children.Remove(gameObject.transform);
            behaviours.RemoveAll(b => b.destroyed);
            invokes.RemoveAll(p => p.owner.destroyed);
            coroutines.RemoveAll(c => c.owner.destroyed);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        /// <summary>Host only: the key reads as pressed during the next frame.</summary>
        public static void Press(KeyCode key) { down.Add(key); }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) { generator = new System.Random(seed); }
        /// <summary>An int from min up to max, max excluded; min when max is not above min.</summary>
        public static int Range(int min, int max) { return max > min ? generator.Next(min, max) : min; }
    }

    /// <summary>Integer preferences kept in a file, so progress stays between runs. The file is
    /// PLAYERPREFS_FILE from the environment (playerprefs.txt by default) or the one opened with Open.</summary>
    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, int> values;

        public static void Open(string file)
        {
            path = file;
            values = File.Exists(file)
                ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                : new Dictionary<string, int>();
        }

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null) Open(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt");
                return values;
            }
        }

        public static IEnumerable<KeyValuePair<string, int>> All { get { return Values; } }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out int value) ? value : defaultValue; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void Save() { File.WriteAllLines(path, All.Select(p => p.Key + "=" + p.Value)); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>
        /// Only prints the URL; Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("[OpenURL] " + url); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
        public override string ToString() { return r + "," + g + "," + b + "," + a; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
        public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
    }

    /// <summary>Art is a blank placeholder that has only its name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    /// <summary>Plays nothing; records the name of each clip it was asked to play.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public readonly List<string> played = new List<string>();
        public void Play() { played.Add(clip.name); }
        public void PlayOneShot(AudioClip shot) { played.Add(shot.name); }
    }

    public struct AnimatorStateInfo { }

    public abstract class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    /// <summary>Plays no animation; its state's behaviours run when the host runs the state.</summary>
    public class Animator : Behaviour
    {
        public readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();

        /// <summary>
        /// Does nothing in this stub, whereas Unity's Rebind rebinds the animated properties and
        /// resets the state machine.
        /// </summary>
        public void Rebind() { }

        public void RunState()
        {
            foreach (var b in behaviours) b.OnStateEnter(this, new AnimatorStateInfo(), 0);
            foreach (var b in behaviours) b.OnStateExit(this, new AnimatorStateInfo(), 0);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (var call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Drops the current scene's objects, all but those kept across loads, and has the
        /// host build the named scene.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (var root in Engine.roots.ToArray())
                if (!root.persistent) Object.Destroy(root);
            Engine.sceneBuilder(sceneName);
        }
    }
}
