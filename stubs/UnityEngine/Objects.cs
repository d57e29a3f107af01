// Stand-in for the Unity engine (UnityEngine): a plain host that keeps the scene's objects and runs
// their messages frame by frame when its host calls Host.Frame. Nothing is drawn or played.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal virtual bool alive { get { return !destroyed; } }

        public static implicit operator bool(Object o) { return o != null && o.alive; }

        /// <summary>
        /// The argument is cast to GameObject, so passing a component throws InvalidCastException
        /// here. Unity accepts any Object and returns the copy of a component with its whole
        /// GameObject.
        /// </summary>
        public static Object Instantiate(Object original) { return Host.Clone((GameObject)original, null, Quaternion.identity); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Host.Clone((GameObject)original, position, rotation);
        }

        /// <summary>
        /// Only GameObjects can be destroyed here: a component passed in fails the cast and throws.
        /// Unity's Destroy removes just that component and leaves its GameObject.
        /// </summary>
        public static void Destroy(Object obj) { Host.Destroy((GameObject)obj); }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool activeSelf = true, prefab;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.all.Add(this);
        }

        internal void Attach(Component c) { c.gameObject = this; components.Add(c); }

        /// <summary>Live: in the scene (not a prefab), not destroyed, and it and its parents active.</summary>
        internal bool live
        {
            get { return !destroyed && activeSelf && (transform.parent == null ? !prefab : transform.parent.gameObject.live); }
        }

        public bool active
        {
            get { return activeSelf; }
            set { activeSelf = value; Host.AwakeTree(this); }
        }

        public void SetActiveRecursively(bool state)
        {
            foreach (Transform t in transform.Tree()) t.gameObject.activeSelf = state;
            Host.AwakeTree(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            Host.AwakeTree(this);
            return c;
        }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

        public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

        public T GetComponentInChildren<T>() where T : Component { return GetComponentsInChildren<T>().FirstOrDefault(); }

        /// <summary>Self first, then the children depth first, active or not.</summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            return transform.Tree().SelectMany(t => t.gameObject.components).OfType<T>().ToArray();
        }

        /// <summary>
        /// includeInactive is ignored, and inactive children are always included. Unity's overload
        /// without the flag leaves out components on inactive objects.
        /// </summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return GetComponentsInChildren<T>(); }

        /// <summary>
        /// Names are compared whole, so a name holding '/' is not read as a hierarchy path, as
        /// Unity's Find reads it.
        /// </summary>
        public static GameObject Find(string name) { return Host.Live().FirstOrDefault(g => g.name == name); }

        public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Live().Where(g => g.tag == tag).ToArray(); }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour c in components.OfType<MonoBehaviour>().ToList()) Host.Call(c, methodName, value);
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        internal override bool alive { get { return gameObject != null && gameObject.alive; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public string tag { get { return gameObject.tag; } }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        public Renderer renderer { get { return gameObject.renderer; } }
        public Animation animation { get { return gameObject.animation; } }
        public Camera camera { get { return gameObject.camera; } }
        public GUIText guiText { get { return gameObject.guiText; } }

        /// <summary>A copy for Instantiate: fields as they are, lifecycle begun anew.</summary>
        internal Component Copy()
        {
            Component c = (Component)MemberwiseClone();
            MonoBehaviour m = c as MonoBehaviour;
            if (m != null) m.awoken = m.started = false;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(string methodName) { Host.Call(this, methodName, null); }

        public void StartCoroutine(string methodName, object value) { Host.Call(this, methodName, value); }
    }

    public class Transform : Component
    {
        Vector3 local;
        Quaternion localRotation = Quaternion.identity;
        Vector3 scale = new Vector3(1, 1, 1);
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get { return local; } set { local = value; } }

        public Vector3 localScale { get { return scale; } set { scale = value; } }

        Vector3 lossyScale { get { return parentTransform == null ? scale : Vector3.Scale(parentTransform.lossyScale, scale); } }

        public Vector3 position
        {
            get { return parentTransform == null ? local : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, local); }
            set
            {
                if (parentTransform == null) { local = value; return; }
                Vector3 s = parentTransform.lossyScale;
                Vector3 v = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
                local = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value.Normalized() : Quaternion.Inverse(parentTransform.rotation) * value.Normalized(); }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

        /// <summary>Setting the parent keeps the world position and rotation.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                Attach(value);
                position = p;
                rotation = r;
            }
        }

        internal void Attach(Transform newParent)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
        }

        internal void CopyLocal(Transform from)
        {
            local = from.local;
            localRotation = from.localRotation;
            scale = from.scale;
        }

        public void Translate(Vector3 translation) { position += rotation * translation; }

        public void Translate(float x, float y, float z, Space relativeTo)
        {
            Vector3 v = new Vector3(x, y, z);
            position += relativeTo == Space.World ? v : rotation * v;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }

        public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
            rotation = relativeTo == Space.World ? q * rotation : rotation * q;
        }

        /// <summary>A direct child by name, active or not.</summary>
        public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }

        internal IEnumerable<Transform> Tree()
        {
            yield return this;
            foreach (Transform c in children.ToList())
                foreach (Transform t in c.Tree()) yield return t;
        }
    }
}
