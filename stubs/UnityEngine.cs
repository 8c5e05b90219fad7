// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement, UnityEngine.Events and
// UnityEngine.UI), which no registry serves: only the members that src/ calls, plus EngineLoop and
// the few members that the host (example/) needs to build scenes, run frames and deliver input.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies the object, its children and their components. Public fields are copied as the
        /// engine serializes them, references into the original point to the copy's own parts,
        /// and click listeners added at run time stay with the original.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copies = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, null, copies);
            foreach (var pair in copies.Where(p => p.Key is Component))
            {
                foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    object value = field.GetValue(pair.Key);
                    if (value is UnityEvent) continue;
                    field.SetValue(pair.Value, value is Object o && copies.TryGetValue(o, out Object own) ? own : value);
                }
            }
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.SetParent(parent);
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (Component component in original.components)
                copies[component] = copy.AddComponent(component.GetType());
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, copy.transform, copies);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true;
        bool active = true;

        /// <summary>A new object joins the loaded scene, as in the engine.</summary>
        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            SceneManager.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && inScene && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(System.Type type)
        {
            var component = (Component)System.Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => SceneManager.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) => SceneManager.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

        /// <summary>
        /// Host only, in place of saving a prefab asset: takes this object and its children out of
        /// the scene, so that only its copies are seen there.
        /// </summary>
        public GameObject AsPrefab()
        {
            inScene = false;
            SceneManager.objects.Remove(this);
            foreach (Transform child in transform.children) child.gameObject.AsPrefab();
            return this;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(routine);
    }

    public class Collider : Component
    {
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    /// <summary>Kept in memory for the run; a missing key reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static void DeleteAll() => ints.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
        public static void LogError(object message) => System.Console.Error.WriteLine(message);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; private set; }

        internal static void Advance(float seconds) => deltaTime = seconds * timeScale;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>
    /// What the engine does between the scripts: frames over the loaded scene's active objects,
    /// coroutines, trigger entries and clicks. The host calls it.
    /// </summary>
    public static class EngineLoop
    {
        class Routine
        {
            public IEnumerator steps;
            public float wait;
        }

        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();

        /// <summary>
        /// One frame: Awake and Start for each behaviour seen active for the first time, Update
        /// for all, then the coroutines whose wait has run out, all in time scaled by timeScale.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.Advance(seconds);
            var behaviours = SceneManager.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            var fresh = behaviours.Where(started.Add).ToList();
            foreach (MonoBehaviour behaviour in fresh) Call(behaviour, "Awake");
            foreach (MonoBehaviour behaviour in fresh) Call(behaviour, "Start");
            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour.gameObject.activeInHierarchy) Call(behaviour, "Update");
            foreach (Routine routine in routines.ToList())
                if ((routine.wait -= Time.deltaTime) <= 0) Step(routine);
        }

        public static void TriggerEnter(GameObject trigger, Collider other)
        {
            foreach (MonoBehaviour behaviour in trigger.components.OfType<MonoBehaviour>().ToList())
                Call(behaviour, "OnTriggerEnter", other);
        }

        /// <summary>A player's click: a button that is hidden or not interactable ignores it.</summary>
        public static void Click(UI.Button button)
        {
            if (button.interactable && button.gameObject.activeInHierarchy) button.onClick.Invoke();
        }

        internal static void StartCoroutine(IEnumerator steps) => Step(new Routine { steps = steps });

        internal static void Unload()
        {
            started.Clear();
            routines.Clear();
        }

        static void Step(Routine routine)
        {
            routines.Remove(routine);
            if (!routine.steps.MoveNext()) return;
            routine.wait = routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0;
            routines.Add(routine);
        }

        static void Call(MonoBehaviour behaviour, string method, params object[] args) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        // The build settings' scene list, filled in the order that scenes are first loaded.
        static readonly List<string> builtScenes = new List<string>();
        static Scene active;

        /// <summary>The host builds the new scene's objects here.</summary>
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) => LoadScene(builtScenes[sceneBuildIndex]);

        /// <summary>Ends the old scene's objects and their coroutines, then loads the named scene.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject o in objects) o.inScene = false;
            objects.Clear();
            EngineLoop.Unload();
            if (!builtScenes.Contains(sceneName)) builtScenes.Add(sceneName);
            active = new Scene { name = sceneName, buildIndex = builtScenes.IndexOf(sceneName) };
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction listener in listeners.ToList()) listener();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
    }
}
