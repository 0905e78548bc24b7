// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform and RectTransform, with Unity's destroyed-object null and the life cycle messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    /// <summary>
    /// The min and max arguments are dropped in this stub, while Unity's RangeAttribute keeps them
    /// in its min and max fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    public class Object
    {
        [NonSerialized] internal bool destroyed, pendingDestroy;
        string objName = "";
        public virtual string name { get => objName; set => objName = value; }
        internal virtual bool IsDead => destroyed;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.IsDead;
        public static bool operator ==(Object a, Object b) =>
            IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().Name + ")";

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj) || obj.pendingDestroy) return;
            obj.pendingDestroy = true;
            World.toDestroy.Add(obj);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            // This stub marks the root of whatever hierarchy it is given as kept, while Unity
            // honours DontDestroyOnLoad only for root objects and warns for a child.
            if (go != null) go.transform.Root.gameObject.kept = true;
        }

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null, false, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            Instantiate(original, null, true, (position, rotation));
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object =>
            Instantiate(original, parent, true, (position, rotation));

        static T Instantiate<T>(T original, Transform parent, bool placed, (Vector3 pos, Quaternion rot)? place) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(source, map, true);
            clone.name = source.name + "(Clone)";
            foreach (var pair in map.Where(p => p.Key is Component))
                CopyFields(pair.Key, pair.Value, map);
            clone.transform.SetParent(parent, false);
            if (place != null)
            {
                clone.transform.position = place.Value.pos;
                clone.transform.rotation = place.Value.rot;
            }
            // The clone always comes out active here, even from an inactive original, while
            // Unity's clone keeps the original's activeSelf.
            clone.SetActive(true);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, bool root)
        {
            var go = new GameObject(source.name, false) { tag = source.tag };
            map[source] = go;
            foreach (var c in source.components)
            {
                Component copy = c is Transform ? (c is RectTransform ? go.AddComponent<RectTransform>() : go.transform)
                    : (Component)Activator.CreateInstance(c.GetType(), true);
                if (!(c is Transform)) { copy.gameObject = go; go.components.Add(copy); }
                map[c] = copy;
            }
            foreach (var child in source.transform.children)
                CloneTree(child.gameObject, map, false).transform.SetParent(go.transform, false);
            go.activeSelf = !root && source.activeSelf;
            return go;
        }

        /// <summary>Copies every field that Unity would serialize, pointing references inside the clone at the clone.</summary>
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Every field not marked NonSerialized is copied here, including private
                    // fields without SerializeField. Reference values such as arrays and lists are
                    // shared with the original, while Unity's serialization gives the clone its
                    // own copies.
                    if (f.IsNotSerialized) continue;
                    object v = f.GetValue(from);
                    if (v is Object o && map.TryGetValue(o, out var mapped)) v = mapped;
                    f.SetValue(to, v);
                }
        }
    }

    public class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool kept;
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; }
        public Transform transform { get; internal set; }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool active)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            activeSelf = active;
            World.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            var before = transform.SelfAndDescendants().Select(t => (t.gameObject, t.gameObject.activeInHierarchy)).ToList();
            activeSelf = value;
            foreach (var (go, was) in before)
                if (go.activeInHierarchy != was) go.OnHierarchyActive(!was);
        }

        internal void OnHierarchyActive(bool active)
        {
            foreach (var mb in components.OfType<MonoBehaviour>().ToList()) mb.SetLive(active);
        }

        public T GetComponent<T>() => components.Where(c => !c.IsDead).OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            if (c is RectTransform rect) transform.ReplaceWith(rect);
            else components.Add(c);
            if (activeInHierarchy && c is MonoBehaviour mb) mb.SetLive(true);
            return c;
        }

        /// <summary>Calls the method, private too, on every MonoBehaviour of the object.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A method that no behaviour has is passed over silently here, while Unity's
            // SendMessage logs an error when it finds no receiver.
            foreach (var mb in components.OfType<MonoBehaviour>().ToList())
            {
                if (mb.IsDead) continue;
                var m = mb.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null) Invoke(() => m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value }));
            }
        }

        internal static void Invoke(Action call)
        {
            try { call(); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        static IEnumerable<GameObject> Live => World.objects.Where(o => !o.IsDead && o.activeInHierarchy);
        /// <summary>
        /// Only whole names are matched here, while Unity's Find also accepts a path with slashes.
        /// </summary>
        public static GameObject Find(string name) => Live.FirstOrDefault(o => o.name == name);
        /// <summary>
        /// An undefined tag simply finds nothing here, while Unity throws for a tag that is not
        /// defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Live.FirstOrDefault(o => o.tag == tag);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Live.Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        [NonSerialized] GameObject owner;
        public GameObject gameObject { get => owner; internal set => owner = value; }
        internal override bool IsDead => destroyed || owner == null || owner.IsDead;
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy && !IsDead)
                    mb.Send(value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;
        [NonSerialized] internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Coming live in the hierarchy: Awake once, then OnEnable; leaving it: OnDisable, and the coroutines stop.</summary>
        internal void SetLive(bool live)
        {
            if (live && !awoken) { awoken = true; Send("Awake"); }
            if (enabled) Send(live ? "OnEnable" : "OnDisable");
            if (!live) StopAllCoroutines();
        }

        internal void Send(string message)
        {
            var key = (GetType(), message);
            if (!messages.TryGetValue(key, out var m))
                messages[key] = m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null) ((Action)Delegate.CreateDelegate(typeof(Action), this, m))();
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(this, routine);
            coroutines.Add(c);
            World.coroutines.Add(c);
            c.Resume();
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            var c = StartCoroutine((IEnumerator)m.Invoke(this, null));
            c.methodName = methodName;
            return c;
        }

        /// <summary>Stops the coroutines started under this method name, as Unity's string form does.</summary>
        public void StopCoroutine(string methodName)
        {
            foreach (var c in coroutines) if (c.methodName == methodName) c.done = true;
        }

        public void StopAllCoroutines()
        {
            foreach (var c in coroutines) c.done = true;
            coroutines.Clear();
        }
    }

    public class Transform : Component, IEnumerable
    {
        [NonSerialized] Transform parentTransform;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get => parentTransform; set => SetParent(value, true); }
        internal Transform Root => parentTransform == null ? this : parentTransform.Root;

        public Vector3 position
        {
            // Ancestor scale is left out of position here, while Unity's world position also
            // applies each parent's scale.
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 right => rotation * Vector3.right;

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; }
        }

        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
        public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        internal IEnumerable<Transform> SelfAndDescendants() => new[] { this }.Concat(children.SelectMany(c => c.SelfAndDescendants()));

        internal void ReplaceWith(Transform next)
        {
            next.localPosition = localPosition; next.localRotation = localRotation; next.localScale = localScale;
            next.parentTransform = parentTransform;
            if (parentTransform != null) parentTransform.children[parentTransform.children.IndexOf(this)] = next;
            next.children.AddRange(children);
            foreach (var c in children) c.parentTransform = next;
            gameObject.components[gameObject.components.IndexOf(this)] = next;
            gameObject.transform = next;
        }
    }

    public class RectTransform : Transform { }
}
