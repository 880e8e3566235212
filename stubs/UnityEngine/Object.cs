// Stand-in for the Unity engine, written from this game's calls: objects, components and the scripts' base class.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        [NonSerialized] internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(Object o) => Host.Destroy(o);

        /// <summary>
        /// The root of whatever hierarchy holds the object is marked as kept. Unity instead warns
        /// and does nothing unless the object is a root GameObject or a component on one.
        /// </summary>
        public static void DontDestroyOnLoad(Object o)
        {
            var go = o as GameObject ?? (o as Component)?.gameObject;
            if (go != null) go.Root.keep = true;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Host.Instantiate(original, null, Quaternion.identity);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)Host.Instantiate(original, position, rotation);
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public T GetComponent<T>() => owner.GetComponent<T>();
        public void SendMessage(string method) => owner.SendMessage(method);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;

        public void Invoke(string method, float time) => Host.AddInvoke(this, method, time, -1);
        public void InvokeRepeating(string method, float time, float repeatRate) => Host.AddInvoke(this, method, time, repeatRate);
        public void CancelInvoke(string method) => Host.CancelInvoke(this, method);
        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine, null);
        public Coroutine StartCoroutine(string method) => Host.StartCoroutine(this, method, null);
        public Coroutine StartCoroutine(string method, object value) => Host.StartCoroutine(this, method, value);
        public void StopCoroutine(string method) => Host.StopCoroutine(this, method);
        public static void print(object message) => Debug.Log(message);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, template, keep, pending = true, live;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            // In this stub every new GameObject gets a RectTransform. In Unity a new GameObject
            // gets a plain Transform.
            transform = new RectTransform { owner = this };
            components.Add(transform);
            Host.Register(this);
        }

        internal GameObject Root => transform.parent == null ? this : transform.parent.gameObject.Root;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => Host.SetActive(this, value);
        public void SendMessage(string method) => Host.SendMessage(this, method);
        public static GameObject Find(string name) => Host.Find(o => o.name == name);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.FindAll(o => o.tag == tag);

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T t && !c.destroyed) return t;
            return default;
        }

        public T AddComponent<T>() where T : Component, new() => (T)Host.AddComponent(this, typeof(T));
    }

    public class Transform : Component
    {
        [NonSerialized] internal Transform parentT;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 local;
        internal Quaternion rot = Quaternion.identity;

        public Vector3 position
        {
            // World position is the parent's world position plus the local offset, so parent
            // rotation and scale are ignored. Unity applies both when mapping local to world.
            get => parentT == null ? local : parentT.position + local;
            set => local = parentT == null ? value : value - parentT.position;
        }

        public Quaternion rotation { get => rot; set => rot = value; }
        public Transform parent { get => parentT; set => SetParent(value); }
        public Transform GetChild(int index) => children[index];
        public void Rotate(Vector3 euler) => rot = rot * Quaternion.Euler(euler);

        public void SetParent(Transform p)
        {
            var world = position;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            position = world;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class YieldInstruction { }
    public class Coroutine : YieldInstruction { }
    public class WaitForEndOfFrame : YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}
