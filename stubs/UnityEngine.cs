// Stand-in for the Unity engine's scripting API: only the members that the game's scripts and
// the player call, over a plain list of scene objects and a frame loop. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Nothing here overloads ==, so a destroyed object still compares unequal to null, unlike
    /// Unity, where a destroyed object equals null.
    /// </summary>
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        /// <summary>
        /// Null is ignored. A GameObject leaves the scene with its children; a Component leaves its
        /// GameObject.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
            {
                // Destroys at once, where Unity holds the destruction back until after the current
                // Update loop.
                obj.DestroyNow();
            }
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        private bool activeSelf = true;
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes: no OnEnable or OnDisable is sent, unlike Unity.
            activeSelf = value;
        }

        public Component AddComponent(Type componentType)
        {
            // No Awake or OnEnable runs on the new component, where Unity calls them at once for a
            // script added to an active object.
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Itself first, then its children depth first, active or not.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class
        {
            // Unity's GetComponentInChildren skips inactive objects by default; this one does not.
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.children.Count; i++)
            {
                found = transform.children[i].gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        /// <summary>
        /// Active objects only.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            Engine.objects.Remove(this);
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.DestroyNow();
            }
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
            transform.parent = null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return gameObject.GetComponentInChildren<T>();
        }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs the routine to its first yield at once; the frame loop resumes it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // Unlike Unity, no Coroutine is given back, so a started routine cannot be stopped by
            // a handle.
            Engine.Step(new Engine.Routine { owner = this, body = routine });
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum Space { World }

    /// <summary>
    /// Parents offset positions only; rotations are the object's own.
    /// </summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                // localPosition is kept, so the world position shifts with the new parent, where
                // Unity's parent setter keeps the world position and changes the local one.
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Quaternion rotation
        {
            get { return localRotation; }
            set { localRotation = value; }
        }

        public Vector3 eulerAngles
        {
            set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        /// <summary>
        /// Turns about the world's axes.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            rotation = Quaternion.Euler(xAngle, yAngle, zAngle) * rotation;
        }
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

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        /// <summary>
        /// Ends exactly on the target once it is within reach.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 way = target - current;
            float length = (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
            if (length <= maxDistanceDelta || length == 0)
            {
                return target;
            }
            float part = maxDistanceDelta / length;
            return new Vector3(current.x + way.x * part, current.y + way.y * part, current.z + way.z * part);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }

        /// <summary>
        /// Turns about z, then x, then y.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z);
        }

        private static Quaternion Turn(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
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

        public static Color white
        {
            get { return new Color(1, 1, 1, 1); }
        }

        public override string ToString()
        {
            // Trailing zeros are dropped, so white prints as RGBA(1, 1, 1, 1), where Unity prints
            // three decimals for each channel.
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    /// <summary>
    /// A blank placeholder that has only its name.
    /// </summary>
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            // Unity has no public Sprite constructor; here a sprite is made from a name alone.
            this.name = name;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    /// <summary>
    /// A played state lasts a placeholder clip of one second of game time while the Animator is
    /// enabled, then it is back in its default state.
    /// </summary>
    public class Animator : Behaviour
    {
        private string state = "";
        private float played;

        public void Play(string stateName)
        {
            state = stateName;
            played = 0;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            // The layer index is ignored, unlike Unity, where each layer has its own current
            // state.
            return new AnimatorStateInfo(state);
        }

        internal void Tick()
        {
            if (enabled && state != "" && (played += Time.deltaTime) >= 1)
            {
                state = "";
            }
        }
    }

    public struct AnimatorStateInfo
    {
        private readonly string state;

        internal AnimatorStateInfo(string state)
        {
            this.state = state;
        }

        public bool IsName(string name)
        {
            return state == name;
        }
    }

    /// <summary>
    /// Plays a placeholder clip of two seconds, or until stopped when it loops.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool loop;
        private float left;

        public bool isPlaying
        {
            get { return left > 0; }
        }

        public void Play()
        {
            left = loop ? float.PositiveInfinity : 2;
        }

        public void Stop()
        {
            left = 0;
        }

        internal void Tick()
        {
            left -= Engine.FrameSeconds;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // Nothing here sets isPlaying back to false, unlike Unity, where a system that does
            // not loop stops after its duration.
            isPlaying = true;
        }
    }

    /// <summary>
    /// Each key is kept as a line key=value in the file that PLAYERPREFS_FILE names, else
    /// PlayerPrefs.txt in the working folder, so the values survive a restart.
    /// </summary>
    public static class PlayerPrefs
    {
        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; }
        }

        private static Dictionary<string, int> Read()
        {
            Dictionary<string, int> values = new Dictionary<string, int>();
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int i = line.LastIndexOf('=');
                    values[line.Substring(0, i)] = int.Parse(line.Substring(i + 1), CultureInfo.InvariantCulture);
                }
            }
            return values;
        }

        public static bool HasKey(string key)
        {
            return Read().ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            int value;
            return Read().TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> values = Read();
            values[key] = value;
            // The whole file is rewritten on every SetInt, where Unity keeps values in memory
            // until PlayerPrefs.Save or the application quits.
            File.WriteAllLines(FilePath, values.Select(v => v.Key + "=" + v.Value.ToString(CultureInfo.InvariantCulture)));
        }
    }

    public enum SystemLanguage { English, Turkish }

    public class AsyncOperation
    {
        internal int scene;
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>
        /// Turkish where the process's UI culture is Turkish, else English.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "tr" ? SystemLanguage.Turkish : SystemLanguage.English; }
        }

        /// <summary>
        /// The scene changes at the end of the frame.
        /// </summary>
        public static void LoadLevel(int index)
        {
            Engine.pendingScene = index;
        }

        /// <summary>
        /// The progress rises over a placeholder load of one second, then the scene opens.
        /// </summary>
        public static AsyncOperation LoadLevelAsync(int index)
        {
            // allowSceneActivation is never read, so the scene opens once progress reaches 1
            // whatever its value. It also starts false here; in Unity it starts true, and while it
            // is false progress stops at 0.9.
            Engine.loading = new AsyncOperation { scene = index };
            return Engine.loading;
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        /// <summary>
        /// Held in this frame and not in the one before.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !heldBefore.Contains(key);
        }
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float timeScale { get; set; } = 1;

        internal static void Advance()
        {
            deltaTime = Engine.FrameSeconds * timeScale;
            time += deltaTime;
        }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            // Numbers come from System.Random, so a seed gives a different sequence from the one
            // Unity gives for the same seed.
            random = new System.Random(seed);
        }

        /// <summary>
        /// The maximum is exclusive.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// The engine's own part, which the scripts never call: the scene's objects, scene loads and
    /// the frame loop.
    /// </summary>
    public static class Engine
    {
        public const float FrameSeconds = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static Action<int> buildScene;
        internal static int pendingScene = -1;
        internal static AsyncOperation loading;
        private static int frame;

        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal int readyFrame;
            internal float readyTime;
        }

        /// <summary>
        /// The objects of the scene, in the order they were made.
        /// </summary>
        public static List<GameObject> Objects
        {
            get { return objects.ToList(); }
        }

        /// <summary>
        /// Opens scene 0 with the given scene builder, which also builds every later scene.
        /// </summary>
        public static void Start(Action<int> builder)
        {
            buildScene = builder;
            Time.timeScale = 1;
            Input.held.Clear();
            Input.heldBefore.Clear();
            Load(0);
        }

        /// <summary>
        /// One frame: every Update, then the coroutines, the clips, the loading and a pending scene
        /// load.
        /// </summary>
        public static void Frame(params KeyCode[] keysHeld)
        {
            frame++;
            Input.held.UnionWith(keysHeld);
            Time.Advance();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (Routine routine in routines.ToList())
            {
                if (routine.owner.destroyed)
                {
                    routines.Remove(routine);
                }
                else if (frame >= routine.readyFrame && Time.time >= routine.readyTime)
                {
                    routines.Remove(routine);
                    Step(routine);
                }
            }
            foreach (Component component in objects.SelectMany(o => o.components))
            {
                (component as Animator)?.Tick();
                (component as AudioSource)?.Tick();
            }
            Input.heldBefore.Clear();
            Input.heldBefore.UnionWith(Input.held);
            Input.held.Clear();
            if (loading != null && (loading.progress = Math.Min(1, loading.progress + FrameSeconds)) >= 1)
            {
                pendingScene = loading.scene;
            }
            if (pendingScene >= 0)
            {
                Load(pendingScene);
            }
        }

        /// <summary>
        /// Runs a coroutine to its next yield: null resumes next frame, WaitForSeconds after that
        /// many seconds of game time.
        /// </summary>
        internal static void Step(Routine routine)
        {
            if (routine.body.MoveNext())
            {
                WaitForSeconds wait = routine.body.Current as WaitForSeconds;
                routine.readyFrame = frame + 1;
                routine.readyTime = Time.time + (wait == null ? 0 : wait.seconds);
                routines.Add(routine);
            }
        }

        /// <summary>
        /// The old scene's scripts get OnDestroy, its objects are destroyed and static fields stay.
        /// Every script of the new scene gets Awake, then Start.
        /// </summary>
        private static void Load(int scene)
        {
            Behaviours().ForEach(b => Call(b, "OnDestroy"));
            foreach (GameObject o in Objects)
            {
                Object.Destroy(o);
            }
            routines.Clear();
            loading = null;
            pendingScene = -1;
            Application.loadedLevel = scene;
            buildScene(scene);
            List<MonoBehaviour> behaviours = Behaviours();
            // Awake and Start go to every script, including those on inactive objects and disabled
            // ones. Unity holds Awake back until an object is first active, and Start until the
            // script is also enabled.
            behaviours.ForEach(b => Call(b, "Awake"));
            behaviours.ForEach(b => Call(b, "Start"));
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        private static void Call(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(behaviour, null);
        }
    }
}
