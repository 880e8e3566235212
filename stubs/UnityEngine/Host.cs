// Stand-in for the Unity engine, written from this game's calls: the player's loop (frames, messages, invokes,
// coroutines, 2D triggers, scenes) and what the Unity player itself does (build scenes, pass time, take taps).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("example")]

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// Unlike the Unity player, one 0.02-second step here drives both FixedUpdate and Update,
        /// so each runs exactly once per frame.
        /// </summary>
        public const float Step = 0.02f;
        public static string PrefsFile = "PlayerPrefs.txt";

        class Invocation { public MonoBehaviour target; public string method; public double due; public float repeat; }

        class Routine
        {
            public MonoBehaviour target; public string method; public IEnumerator body; public Coroutine handle;
            public double due; public long frame; public bool endOfFrame; public AsyncOperation operation;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string), (MethodInfo method, bool withArg)> methods = new Dictionary<(Type, string), (MethodInfo, bool)>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static string nextScene;
        static bool building;
        static long frame;
        static double now => frame * (double)Step;

        public static string ActiveScene { get; private set; } = "";
        internal static int SceneIndex => scenes.FindIndex(s => s.name == ActiveScene);
        internal static string SceneName(int index) => index >= 0 && index < scenes.Count ? scenes[index].name : "";

        public static GameObject Prefab(string name) => new GameObject(name) { template = true };

        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        public static void LoadScene(string name)
        {
            RequestLoad(name);
            DoLoad();
        }

        public static void Run(float seconds)
        {
            Flush();
            for (int n = (int)Math.Round(seconds / Step); n > 0; n--) Frame();
            PlayerPrefs.Write();
        }

        /// <summary>
        /// Unity's OnMouseDown needs a pointer ray to hit the collider. Here, Tap sends OnMouseDown
        /// to every script on the object whenever it has any enabled Collider2D, with no camera or
        /// position check.
        /// </summary>
        public static bool Tap(GameObject target)
        {
            Flush();
            if (target == null || !target.live || !target.activeInHierarchy) return false;
            if (!target.components.Any(c => c is Collider2D col && col.enabled && !c.destroyed)) return false;
            Send(target, "OnMouseDown", null);
            PlayerPrefs.Write();
            return true;
        }

        public static void Reset()
        {
            PlayerPrefs.Forget();
            foreach (var go in objects.ToList()) Kill(go);
            objects.Clear(); scenes.Clear(); invokes.Clear(); routines.Clear(); doomed.Clear(); loading.Clear();
            touching.Clear();
            nextScene = null; frame = 0; ActiveScene = "";
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        static bool InScene(GameObject go) => !go.destroyed && !go.Root.template;

        internal static GameObject Find(Func<GameObject, bool> match) =>
            objects.FirstOrDefault(o => match(o) && o.live && InScene(o) && o.activeInHierarchy);

        internal static GameObject[] FindAll(Func<GameObject, bool> match) =>
            objects.Where(o => match(o) && o.live && InScene(o) && o.activeInHierarchy).ToArray();

        internal static AsyncOperation RequestLoad(string name)
        {
            nextScene = name;
            var op = new AsyncOperation();
            loading.Add(op);
            return op;
        }

        static void DoLoad()
        {
            if (nextScene == null) return;
            string name = nextScene;
            nextScene = null;
            foreach (var go in objects.ToList())
                if (InScene(go) && go.transform.parent == null && !go.keep) Kill(go);
            ActiveScene = name;
            building = true;
            try { scenes.FirstOrDefault(s => s.name == name).build?.Invoke(); }
            finally { building = false; }
            Flush();
            foreach (var go in doomed.ToList()) Kill(go);
            doomed.Clear();
            foreach (var op in loading) op.isDone = true;
            loading.Clear();
        }

        static void Flush()
        {
            var fresh = objects.Where(o => o.pending && InScene(o)).ToList();
            foreach (var go in fresh) go.pending = false;
            foreach (var go in fresh) Activate(go);
        }

        static void Activate(GameObject go)
        {
            if (go.live || go.destroyed || !go.activeInHierarchy) return;
            go.live = true;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
                if (mb.enabled && go.activeInHierarchy && !mb.destroyed) Call(mb, "OnEnable", null);
            }
            foreach (var child in go.transform.children.ToList()) Activate(child.gameObject);
        }

        static void Deactivate(GameObject go)
        {
            if (!go.live) return;
            go.live = false;
            routines.RemoveAll(r => r.target.owner == go);
            foreach (var child in go.transform.children.ToList()) Deactivate(child.gameObject);
        }

        internal static void SetActive(GameObject go, bool value)
        {
            if (go.activeSelf == value) return;
            go.activeSelf = value;
            if (go.pending || building || !InScene(go)) return;
            if (value) Activate(go); else Deactivate(go);
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.owner = go;
            c.name = go.name;
            go.components.Add(c);
            if (c is MonoBehaviour mb && go.live)
            {
                mb.awoken = true;
                Call(mb, "Awake", null);
                if (mb.enabled && go.activeInHierarchy) Call(mb, "OnEnable", null);
            }
            return c;
        }

        internal static void Destroy(Object o)
        {
            // A GameObject is destroyed at the end of the frame, as in Unity, but a component is
            // removed at once, whereas Unity also defers that to the end of the frame.
            if (o is GameObject go) { if (!doomed.Contains(go)) doomed.Add(go); }
            else if (o is Component c && !(c is Transform)) { c.destroyed = true; c.owner.components.Remove(c); Forget(c); }
        }

        static void Kill(GameObject go)
        {
            if (go.destroyed) return;
            foreach (var child in go.transform.children.ToList()) Kill(child.gameObject);
            Deactivate(go);
            go.destroyed = true;
            foreach (var c in go.components) { c.destroyed = true; Forget(c); }
            go.transform.parentT?.children.Remove(go.transform);
            objects.Remove(go);
        }

        static void Forget(Component c)
        {
            invokes.RemoveAll(i => i.target == (object)c);
            routines.RemoveAll(r => r.target == (object)c);
        }

        internal static Object Instantiate(Object original, Vector3? position, Quaternion rotation)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            var clone = CloneTree(source, null, map);
            clone.name = source.name + "(Clone)";
            if (position.HasValue) { clone.transform.position = position.Value; clone.transform.rot = rotation; }
            foreach (var pair in map.ToList())
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            if (building) foreach (var o in map.Values.OfType<GameObject>()) o.pending = true;
            else Activate(clone);
            return original is GameObject ? clone : (Object)map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf, pending = false };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.parentT = parent;
            parent?.children.Add(go.transform);
            go.transform.local = source.transform.local;
            go.transform.rot = source.transform.rot;
            ((RectTransform)go.transform).sizeDelta = ((RectTransform)source.transform).sizeDelta;
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType());
                copy.owner = go;
                copy.name = go.name;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in source.transform.children) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            for (var t = from.GetType(); t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Instantiate here copies every public field and, for classes in this
                    // assembly, private ones too. Unity copies only serialized fields: public or
                    // SerializeField fields of serializable types.
                    if (f.IsNotSerialized || f.IsInitOnly || !(f.IsPublic || t.Assembly == typeof(Host).Assembly)) continue;
                    var v = f.GetValue(from);
                    if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
                    {
                        var b = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                        for (int i = 0; i < a.Length; i++) b.SetValue(Remap(a.GetValue(i), map), i);
                        v = b;
                    }
                    f.SetValue(to, Remap(v, map));
                }
        }

        static object Remap(object v, Dictionary<object, object> map) => v != null && map.TryGetValue(v, out var m) ? m : v;

        internal static void SendMessage(GameObject go, string method)
        {
            if (go.destroyed || !go.activeInHierarchy || !Send(go, method, null))
                Debug.Log("error: SendMessage " + method + " has no receiver on " + go.name);
        }

        static bool Send(GameObject go, string method, object arg)
        {
            bool any = false;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                if (!mb.destroyed && Find(mb.GetType(), method) != null) { any = true; Call(mb, method, arg); }
            return any;
        }

        static MethodInfo Find(Type type, string name) => Method(type, name).method;

        static (MethodInfo method, bool withArg) Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            MethodInfo m = null;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = (m, m != null && m.GetParameters().Length == 1);
        }

        static object Call(MonoBehaviour mb, string name, object arg)
        {
            var (m, withArg) = Method(mb.GetType(), name);
            if (m == null) return null;
            object result;
            try { result = m.Invoke(mb, withArg ? new[] { arg } : null); }
            catch (TargetInvocationException e)
            {
                Debug.Log("error: " + mb.GetType().Name + "." + name + " on " + mb.owner.name + ": " + e.InnerException);
                return null;
            }
            if (result is IEnumerator routine) StartCoroutine(mb, routine, name);
            return result;
        }

        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat) =>
            invokes.Add(new Invocation { target = mb, method = method, due = now + time, repeat = repeat });

        internal static void CancelInvoke(MonoBehaviour mb, string method) => invokes.RemoveAll(i => i.target == (object)mb && i.method == method);

        internal static Coroutine StartCoroutine(MonoBehaviour mb, string method, object arg)
        {
            var (m, withArg) = Method(mb.GetType(), method);
            if (m == null) { Debug.Log("error: coroutine " + method + " not found on " + mb.owner.name); return null; }
            if (!mb.owner.live || !mb.owner.activeInHierarchy) return StartCoroutine(mb, (IEnumerator)null, method);
            return StartCoroutine(mb, (IEnumerator)m.Invoke(mb, withArg ? new[] { arg } : null), method);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator body, string method)
        {
            if (!mb.owner.live || !mb.owner.activeInHierarchy || mb.destroyed)
            {
                Debug.Log("error: coroutine " + method + " couldn't be started because " + mb.owner.name + " is inactive");
                return null;
            }
            var r = new Routine { target = mb, method = method, body = body, handle = new Coroutine() };
            routines.Add(r);
            Advance(r);
            return r.handle;
        }

        internal static void StopCoroutine(MonoBehaviour mb, string method) =>
            routines.RemoveAll(r => r.target == (object)mb && r.method == method);

        static void Advance(Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e)
            {
                Debug.Log("error: coroutine " + r.method + " on " + r.target.owner.name + ": " + e);
                more = false;
            }
            if (!more || !routines.Contains(r)) { routines.Remove(r); return; }
            r.due = 0; r.frame = frame + 1; r.endOfFrame = false; r.operation = null;
            switch (r.body.Current)
            {
                case WaitForSeconds w: r.due = now + w.seconds; break;
                case WaitForEndOfFrame _: r.endOfFrame = true; break;
                case AsyncOperation op: r.operation = op; break;
            }
        }

        static bool Ready(Routine r) => !r.endOfFrame && frame >= r.frame && now >= r.due - 1e-6
            && (r.operation == null || r.operation.isDone);

        static List<MonoBehaviour> Running() =>
            objects.Where(o => o.live && !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Update(List<MonoBehaviour> running, string message)
        {
            foreach (var mb in running)
                if (mb.started && mb.enabled && !mb.destroyed && Find(mb.GetType(), message) != null && mb.owner.live && mb.owner.activeInHierarchy)
                    Call(mb, message, null);
        }

        static void Frame()
        {
            frame++;
            var running = Running();
            foreach (var mb in running)
                if (!mb.started && mb.enabled && !mb.destroyed && mb.owner.live && mb.owner.activeInHierarchy) { mb.started = true; Call(mb, "Start", null); }
            Update(running, "FixedUpdate");
            Physics();
            Update(running, "Update");
            foreach (var i in invokes.Where(i => i.due <= now + 1e-6).ToList())
            {
                if (!invokes.Contains(i)) continue;
                if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
                if (Find(i.target.GetType(), i.method) == null)
                {
                    Debug.Log("error: Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
                    invokes.Remove(i);
                }
                else Call(i.target, i.method, null);
            }
            foreach (var r in routines.Where(Ready).ToList()) if (routines.Contains(r)) Advance(r);
            foreach (var r in routines.Where(r => r.endOfFrame).ToList()) if (routines.Contains(r)) Advance(r);
            foreach (var go in doomed.ToList()) Kill(go);
            doomed.Clear();
            DoLoad();
        }

        static Rigidbody2D Body(Collider2D c)
        {
            for (var t = c.transform; t != null; t = t.parent)
            {
                var rb = t.gameObject.GetComponent<Rigidbody2D>();
                if (!(rb is null)) return rb;
            }
            return null;
        }

        static (float x0, float y0, float x1, float y1) Box(Collider2D c)
        {
            // Every collider is an axis-aligned box at its transform's position, and non-box
            // colliders count as 1 by 1. Unity also accounts for offset, scale, rotation and the
            // real shape.
            var size = c is BoxCollider2D b ? b.size : new Vector2(1, 1);
            var p = c.transform.position;
            return (p.x - size.x / 2, p.y - size.y / 2, p.x + size.x / 2, p.y + size.y / 2);
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            var (ax0, ay0, ax1, ay1) = Box(a);
            var (bx0, by0, bx1, by1) = Box(b);
            return ax0 < bx1 && bx0 < ax1 && ay0 < by1 && by0 < ay1;
        }

        /// <summary>
        /// Unlike Unity's physics, this only applies gravity, moves bodies by velocity and lifts
        /// falling bodies onto body-less solid colliders. There is no sideways blocking, no
        /// body-to-body collision and no OnCollision messages; only trigger enter, stay and exit
        /// are sent.
        /// </summary>
        static void Physics()
        {
            var colliders = objects.Where(o => o.live && !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            var bodies = colliders.Select(Body).ToList();
            var solid = colliders.Where((c, i) => !c.isTrigger && bodies[i] is null).ToList();
            foreach (var rb in objects.Where(o => o.live && !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody2D>()).ToList())
            {
                rb.velocity = new Vector2(rb.velocity.x, rb.velocity.y - 9.81f * rb.gravityScale * Step);
                var t = rb.transform;
                float bottom = colliders.Where(c => c.gameObject == rb.gameObject && !c.isTrigger).Select(c => Box(c).y0).DefaultIfEmpty(float.NaN).Min();
                t.position = new Vector3(t.position.x + rb.velocity.x * Step, t.position.y + rb.velocity.y * Step, t.position.z);
                foreach (var own in colliders.Where(c => c.gameObject == rb.gameObject && !c.isTrigger))
                    foreach (var ground in solid)
                    {
                        var top = Box(ground).y1;
                        if (rb.velocity.y <= 0 && bottom >= top - 1e-4 && Overlap(own, ground))
                        {
                            t.position = new Vector3(t.position.x, t.position.y + top - Box(own).y0, t.position.z);
                            rb.velocity = new Vector2(rb.velocity.x, 0);
                        }
                    }
            }
            var current = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if ((bodies[i] is null && bodies[j] is null) || ReferenceEquals(bodies[i], bodies[j]) || !(a.isTrigger || b.isTrigger) || !Overlap(a, b)) continue;
                    current.Add((a, b));
                    Touch(a, b, touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
                }
            foreach (var (a, b) in touching.Where(p => !current.Contains(p))) Touch(a, b, "OnTriggerExit2D");
            touching = current;
        }

        static void Touch(Collider2D a, Collider2D b, string message)
        {
            if (!a.destroyed && !b.destroyed && a.gameObject.live) Send(a.gameObject, message, b);
            if (!a.destroyed && !b.destroyed && b.gameObject.live) Send(b.gameObject, message, a);
        }
    }
}
