// Stand-in for the Unity engine's UnityEngine namespace: the objects, components and services that the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj, float t = 0)
        {
            Engine.destroys.TryAdd(obj, Engine.now + t);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        internal IEnumerable<MonoBehaviour> scripts => components.OfType<MonoBehaviour>();

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            foreach (MonoBehaviour b in scripts.Where(b => b.awoken).ToList())
                Engine.Call(b, value ? "OnEnable" : "OnDisable");
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            // A RectTransform takes the place of the plain Transform, as in Unity.
            if (component is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            if (component is MonoBehaviour b)
                Engine.fresh.Add(b);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour b in scripts.ToList())
                Engine.Call(b, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void StartCoroutine(System.Collections.IEnumerator routine)
        {
            Engine.Run(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Transform parentTransform;
        List<Transform> children = new List<Transform>();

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

        public int GetChildCount() => children.Count;

        public Transform GetChild(int index) => children[index];

        // The stand-in has no rotation, so a local direction is already a world one.
        public Vector3 TransformDirection(Vector3 direction) => direction;
    }

    public class RectTransform : Transform { }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction * (1 / (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z));
            foreach (GameObject g in Engine.scene.Where(g => g.activeSelf))
            {
                BoxCollider box = g.GetComponent<BoxCollider>();
                if (box == null || !box.enabled)
                    continue;
                // Slab test against the box centred on the position with the scale as its sides.
                Vector3 low = g.transform.position - g.transform.localScale * 0.5f, high = g.transform.position + g.transform.localScale * 0.5f;
                float near = 0, far = maxDistance;
                for (int i = 0; i < 3; i++)
                {
                    if (d[i] == 0)
                    {
                        if (origin[i] < low[i] || origin[i] > high[i])
                            far = -1;
                        continue;
                    }
                    float t1 = (low[i] - origin[i]) / d[i], t2 = (high[i] - origin[i]) / d[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far)
                {
                    hitInfo.collider = box;
                    maxDistance = near;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 forward => new Vector3(0, 0, 1);
        public float this[int i] => i == 0 ? x : i == 1 ? y : z;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color red => new Color(1, 0, 0, 1);
        public static Color white => new Color(1, 1, 1, 1);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Mathf
    {
        public static float Floor(float f) => (float)Math.Floor(f);
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        public static int loadedLevel { get; private set; }
        public static string loadedLevelName { get; private set; }

        // Loading records the scene and unloads the running objects; the caller builds the next scene's.
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Engine.Unload();
        }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Engine.Unload();
        }

        public static void OpenURL(string url) => Debug.Log("Opening " + url);
        public static void Quit() => Debug.Log("Quitting");
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        internal static KeyCode? pressed;

        public static bool GetKeyDown(KeyCode key) => pressed == key;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Debug.Log("Playing " + clip.name);
        public void Stop() => Debug.Log("Audio stopped on " + gameObject.name);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Debug.Log("Playing " + clip.name + " at " + position);
    }

    public class Animation : Component
    {
        string playing;

        public void Play(string animation) => playing = animation;
        public bool IsPlaying(string animation) => playing == animation;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
