// Stand-in for the Unity engine: objects, components, and the built-in components the game's scripts use.
// Plain, with all state static as in Unity; see README.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public override string ToString() => name;

        /// <summary>Clones a GameObject with its tag and copies of its components.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in source.components.Where(c => c is not Transform))
                copy.components.Add(c.CopyTo(copy));
            return copy;
        }

        public static void Destroy(Object o)
        {
            if (o is GameObject g)
            {
                GameObject.all.Remove(g);
                g.components.ForEach(c => c.destroyed = true);
            }
            else if (o is Component c)
                c.gameObject.components.Remove(c);
            o.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        /// <summary>Only active objects run, are found by tag and are hit by rays.</summary>
        internal static IEnumerable<GameObject> active => all.Where(g => g.activeSelf);
        internal List<Component> components = new List<Component>();
        bool? shown;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>The player sees the first call, then each change.</summary>
        public void SetActive(bool value)
        {
            if (shown != value)
                Debug.Log(name + (value ? " shown" : " hidden"));
            shown = activeSelf = value;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) => active.Where(g => g.tag == tag).ToArray();

        /// <summary>Calls the method on each behaviour of this object; a host reports a trigger contact with it.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(b, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Calls the method after that many seconds of scaled time.</summary>
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.clock + time));
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation.eulerAngles = value; }

        public void LookAt(Transform target)
        {
            var d = target.position - position;
            float toDegrees = 180 / MathF.PI;
            rotation = Quaternion.Euler(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * toDegrees, MathF.Atan2(d.x, d.z) * toDegrees, 0);
        }
    }

    /// <summary>A sphere at its transform's position.</summary>
    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public class Camera : Component
    {
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>A ray from the camera through the screen point, with a 60° vertical field of view.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float scale = MathF.Tan(MathF.PI / 6) / (Screen.height / 2f);
            var local = new Vector3((position.x - Screen.width / 2f) * scale, (position.y - Screen.height / 2f) * scale, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    /// <summary>The clips are blank placeholders: a played clip runs 1 s of scaled time.</summary>
    public class Animation : Component
    {
        double end;

        public bool isPlaying => Engine.clock < end;

        public void Play(string animation)
        {
            end = Engine.clock + 1;
            Debug.Log(gameObject.name + " plays " + animation);
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play() => Debug.Log(gameObject.name + " plays " + clip);
    }

    public class AudioClip : Object
    {
    }

    public class NavMeshAgent : Component
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
