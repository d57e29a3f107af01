// Stand-in for the Unity engine (UnityEngine): the host's side of the plain engine. It keeps the
// scene, loads levels through the builders the host registers, and runs one frame a call: Starts,
// Updates, coroutines, LateUpdates, trigger overlaps, then the objects destroyed in the frame leave.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double until;
            public bool done;
        }

        internal static readonly List<GameObject> all = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<GameObject> doomed = new HashSet<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static bool loading;
        static int frame;

        /// <summary>The level last loaded.</summary>
        public static string level;
        /// <summary>Set by Application.Quit: the host stops.</summary>
        public static bool quit;
        /// <summary>Exceptions thrown by the game's messages, each printed when it happened.</summary>
        public static int errors;

        public static void Register(string levelName, Action build) { builders[levelName] = build; }

        /// <summary>A prefab: built by the host outside the scene, copied in by Instantiate.</summary>
        public static GameObject Prefab(string name, string tag = "Untagged")
        {
            return new GameObject(name) { prefab = true, tag = tag };
        }

        public static IEnumerable<GameObject> Live() { return all.Where(g => g.live); }

        internal static void Load(string levelName)
        {
            foreach (GameObject g in all) g.destroyed = true;
            all.Clear();
            routines.Clear();
            doomed.Clear();
            touching.Clear();
            level = levelName;
            loading = true;
            // A name never passed to Register throws KeyNotFoundException here, after the old
            // scene is already cleared; the engine instead logs that the level cannot be loaded.
            builders[levelName]();
            loading = false;
            foreach (GameObject g in all.Where(g => g.transform.parent == null).ToList()) AwakeTree(g);
        }

        public static void Frame(float step)
        {
            frame++;
            Time.deltaTime = step * Time.timeScale;
            Time.elapsed += Time.deltaTime;
            List<MonoBehaviour> list = Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour c in list)
                if (!c.started && Runs(c)) { c.started = true; Call(c, "Start", null); }
            foreach (MonoBehaviour c in list)
                if (c.started && Runs(c)) Call(c, "Update", null);
            foreach (Routine r in routines.ToList())
            {
                if (r.done) continue;
                if (!r.owner) r.done = true;
                else if (r.frame < frame && Time.elapsed + 1e-5 >= r.until) Step(r);
            }
            routines.RemoveAll(r => r.done);
            foreach (MonoBehaviour c in list)
                if (c.started && Runs(c)) Call(c, "LateUpdate", null);
            Triggers();
            foreach (GameObject g in doomed.ToList()) Kill(g);
            doomed.Clear();
            Input.EndFrame();
        }

        static bool Runs(MonoBehaviour c) { return c.enabled && c.gameObject.live; }

        /// <summary>Awake for every component under root that is live and has not woken yet.</summary>
        internal static void AwakeTree(GameObject root)
        {
            if (loading || !root.live) return;
            foreach (Transform t in root.transform.Tree())
            {
                if (!t.gameObject.live) continue;
                foreach (MonoBehaviour c in t.gameObject.components.OfType<MonoBehaviour>().ToList())
                    if (!c.awoken) { c.awoken = true; Call(c, "Awake", null); }
            }
        }

        /// <summary>
        /// Calls a message by name, public or private; an argument the method does not take is
        /// dropped, and a method that returns IEnumerator runs as a coroutine.
        /// </summary>
        internal static void Call(MonoBehaviour c, string name, object arg)
        {
            MethodInfo m = Method(c.GetType(), name);
            if (m == null) return;
            object result;
            try
            {
                result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Report(c, name, e.InnerException);
                return;
            }
            IEnumerator body = result as IEnumerator;
            if (body != null)
            {
                Routine r = new Routine { owner = c, body = body };
                routines.Add(r);
                Step(r);
            }
        }

        static MethodInfo Method(Type type, string name)
        {
            MethodInfo m;
            if (methods.TryGetValue((type, name), out m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = m;
        }

        static void Step(Routine r)
        {
            bool more;
            try
            {
                more = r.body.MoveNext();
            }
            catch (Exception e)
            {
                Report(r.owner, "coroutine", e);
                more = false;
            }
            if (!more) { r.done = true; return; }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.frame = frame;
            r.until = wait == null ? 0 : Time.elapsed + wait.seconds;
        }

        static void Report(MonoBehaviour c, string name, Exception e)
        {
            errors++;
            System.Console.Error.WriteLine("[error] " + c.GetType().Name + "." + name + ": " + e.GetType().Name + ": " + e.Message
                + " " + (e.StackTrace ?? "").Split('\n')[0].Trim());
        }

        /// <summary>OnTriggerEnter on both objects of every pair of boxes that begin to overlap.</summary>
        static void Triggers()
        {
            // Every enabled box counts, with no Rigidbody or isTrigger check, and only the first
            // frame of an overlap sends a message; the engine also sends OnTriggerStay and
            // OnTriggerExit, which never come here.
            List<BoxCollider> boxes = Live().SelectMany(g => g.components.OfType<BoxCollider>()).Where(b => b.enabled).ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider a = boxes[i], b = boxes[j];
                    if (a.gameObject == b.gameObject || !Overlap(a, b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    a.gameObject.SendMessage("OnTriggerEnter", b);
                    b.gameObject.SendMessage("OnTriggerEnter", a);
                }
            touching = now;
        }

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            // Boxes are compared as world-axis boxes centred on each object's position, so
            // rotation, scale and any collider centre are ignored; the engine's box collider turns
            // and scales with its transform.
            Vector3 d = a.transform.position - b.transform.position;
            Vector3 s = (a.size + b.size) * 0.5f;
            return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
        }

        internal static GameObject Clone(GameObject original, Vector3? position, Quaternion rotation)
        {
            GameObject copy = Copy(original, null);
            copy.name = original.name + "(Clone)";
            if (position.HasValue)
            {
                copy.transform.position = position.Value;
                copy.transform.rotation = rotation;
            }
            AwakeTree(copy);
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject go = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            go.transform.CopyLocal(original.transform);
            go.transform.Attach(parent);
            foreach (Component c in original.components)
                if (!(c is Transform)) go.Attach(c.Copy());
            foreach (Transform child in original.transform.children.ToList()) Copy(child.gameObject, go.transform);
            return go;
        }

        /// <summary>Destroy takes effect at the end of the frame, children too.</summary>
        internal static void Destroy(GameObject go) { if (go) doomed.Add(go); }

        static void Kill(GameObject go)
        {
            go.transform.Attach(null);
            foreach (Transform t in go.transform.Tree().ToList())
            {
                t.gameObject.destroyed = true;
                all.Remove(t.gameObject);
            }
        }
    }
}
