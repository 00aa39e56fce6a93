// A stand-in of the Unity engine, not the engine: only what the project calls, and Time.Tick,
// its frame loop.
#pragma warning disable 660, 661
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        /// <summary>
        /// The rotation is ignored and the copy always starts active, unlike Unity, whose clone
        /// keeps the original's active state.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name);
            copy.transform.position = position;
            original.components.ForEach(component => copy.Add((Component)component.MemberwiseClone()));
            return copy;
        }
        /// <summary>
        /// The object leaves the scene and equals null at once, unlike Unity, which destroys it
        /// only after the current frame's updates; a destroyed component also stays in its
        /// GameObject's list here.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                GameObject.scene.Remove(gameObject);
                gameObject.components.ForEach(component => component.destroyed = true);
            }
        }
        // As in the engine, a destroyed object equals null.
        public static bool operator ==(Object a, Object b) => Gone(a) ? Gone(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        static bool Gone(Object obj) => obj is null || obj.destroyed;
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new();
        internal List<Component> components = new();
        public string name;
        public bool activeSelf = true;
        public Transform transform = new();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }
        public static GameObject Find(string name) => scene.Find(gameObject => gameObject.activeSelf && gameObject.name == name);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            Time.Call(component, "Awake");
            return component;
        }
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class Transform
    {
        public Vector3 position;
    }

    public static class Vector3Extensions
    {
        extension(Vector3)
        {
            public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) =>
                Vector3.Distance(current, target) <= maxDistanceDelta ? target : current + Vector3.Normalize(target - current) * maxDistanceDelta;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public static class Time
    {
        public static float deltaTime;

        // One frame: Start once on each active component, then Update.
        public static void Tick(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<Component> components = GameObject.scene.Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.components).ToList();
            foreach (Component component in components.Where(component => !component.started))
            {
                component.started = true;
                Call(component, "Start");
            }
            foreach (Component component in components.Where(component => component != null))
            {
                Call(component, "Update");
            }
        }
        internal static void Call(Component component, string method) =>
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> store = new();

        public static void SetInt(string key, int value) => store[key] = value;
        public static int GetInt(string key) => store.TryGetValue(key, out int value) ? value : 0;
        public static void Save() { } // The store is in memory only
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        static Scene activeScene;

        public static void LoadScene(string sceneName)
        {
            // Every object is destroyed at once, unlike Unity, where LoadScene finishes loading on
            // the next frame.
            GameObject.scene.ToList().ForEach(Object.Destroy);
            activeScene = new Scene(sceneName);
        }
        public static Scene GetActiveScene() => activeScene;
    }
}
