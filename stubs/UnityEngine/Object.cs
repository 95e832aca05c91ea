// Stand-in for the Unity engine: objects, their components and the scripts' base class.
// There is no parenting, so local and world values are one.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object o) => o != null;

        public static Object Instantiate(Object original)
        {
            // The cast throws for anything but a GameObject, while Unity's Instantiate also copies
            // a lone component together with its object.
            var source = (GameObject)original;
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.components.Clear();
            copy.components.AddRange(source.components.Select(c => c.CopyFor(copy)));
            copy.transform = copy.GetComponent<Transform>();
            copy.SendMessage("Awake");
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Only the flag changes here, whereas Unity also sends OnEnable or OnDisable to the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);

        /// <summary>
        /// A message that no script has is skipped silently here, where Unity's default SendMessage
        /// logs an error.
        /// </summary>
        public void SendMessage(string method, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(behaviour, method, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component CopyFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string method, float time) => Engine.Schedule(this, Engine.Frames(time), 0, () => Engine.Call(this, method));

        public void InvokeRepeating(string method, float time, float repeatRate) =>
            Engine.Schedule(this, Engine.Frames(time), Engine.Frames(repeatRate), () => Engine.Call(this, method));

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion localRotation { get => rotation; set => rotation = value; }

        public void Rotate(float x, float y, float z) =>
            rotation = rotation * Quaternion.Axis(y, 0, 1, 0) * Quaternion.Axis(x, 1, 0, 0) * Quaternion.Axis(z, 0, 0, 1);

        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);
    }
}
