// Stand-in for the Unity engine (not the real one): objects, components and the frame loop
// that calls the scripts' messages, so the game scripts can run without Unity.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }

        /// <summary>
        /// Acts at once and only on GameObjects, calling no OnDisable or OnDestroy; Unity defers
        /// destruction to the end of the frame and also destroys components passed to it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            var go = obj as GameObject;
            if (go == null) return;
            go.destroyed = true;
            Engine.scene.Remove(go);
            foreach (var child in go.transform.children.ToArray()) Destroy(child.gameObject);
            go.transform.parent = null;
        }

        /// <summary>
        /// Copies only the object's own components, shallowly, and no children; Unity clones the
        /// whole hierarchy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, activeSelf = original.activeSelf };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)c.Copy();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            if (copy.activeInHierarchy) Engine.Enable(copy);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public bool enabled = true;
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        internal object Copy()
        {
            var copy = MemberwiseClone();
            if (copy is MonoBehaviour b) b.awoken = b.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Time.time + time)); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        /// <summary>
        /// Deactivating calls nothing here, where Unity sends OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy) Engine.Enable(this);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (activeInHierarchy) Engine.Wake(c);
            return c;
        }

        // Like Unity, an inactive object gets no messages.
        public void SendMessage(string methodName, object value)
        {
            if (activeInHierarchy) foreach (var b in components.OfType<MonoBehaviour>().ToArray()) Engine.Call(b, methodName, value);
        }

        /// <summary>
        /// An undefined tag gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain world position: children do not move with their parent here, unlike Unity.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        Transform _parent;
        internal List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return _parent; }
            set { _parent?.children.Remove(this); _parent = value; value?.children.Add(this); }
        }

        public Transform GetChild(int index) { return children[index]; }

        public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }

        // Turns forward (z) towards the point; the scripts pass Vector3.up as worldUp, so it is kept level.
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 d = worldPosition - position;
            if (d.magnitude == 0) return;
            rotation = Quaternion.Euler((float)(-System.Math.Asin(d.y / d.magnitude) * 180 / System.Math.PI), (float)(System.Math.Atan2(d.x, d.z) * 180 / System.Math.PI), 0);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

        public Vector3 InverseTransformDirection(Vector3 direction) { return Quaternion.Inverse(rotation) * direction; }
    }

    // The host's part, not a Unity API: the loaded scene, pending invokes, and Frame, which runs one frame.
    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();
        internal static List<(MonoBehaviour target, string name, float time)> invokes = new List<(MonoBehaviour, string, float)>();

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            var live = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
            foreach (var b in live) if (Live(b) && !b.started) { b.started = true; Call(b, "Start"); }
            // FixedUpdate runs once per frame with the frame's deltaTime, whereas Unity runs it on
            // a fixed step, zero or more times a frame.
            foreach (var b in live) if (Live(b)) Call(b, "FixedUpdate");
            foreach (var b in live) if (Live(b)) Call(b, "Update");
            foreach (var due in invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).ToArray())
            {
                invokes.Remove(due);
                if (!due.target.gameObject.destroyed) Call(due.target, due.name);
            }
            foreach (var b in live) if (Live(b)) Call(b, "LateUpdate");
            Input.mouseButtonDown = -1;
        }

        static bool Live(MonoBehaviour b) { return b.enabled && !b.gameObject.destroyed && b.gameObject.activeInHierarchy; }

        internal static void Enable(GameObject go)
        {
            foreach (var c in go.components.ToArray()) Wake(c);
            foreach (var child in go.transform.children.ToArray()) if (child.gameObject.activeSelf) Enable(child.gameObject);
        }

        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour b) || !b.enabled) return;
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            Call(b, "OnEnable");
        }

        internal static void Call(MonoBehaviour target, string name, params object[] args)
        {
            var m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
        }
    }
}
