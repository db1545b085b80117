// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, Transform, RectTransform, Instantiate). Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [Flags] public enum HideFlags { None = 0, HideInHierarchy = 1, NotEditable = 8, DontSave = 52 }

    public class Object
    {
        [NonSerialized] internal bool destroyed;
        string _name = "";
        public virtual string name { get => _name; set => _name = value; }
        public HideFlags hideFlags { get; set; }

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object b ? this == b : o == null && !this;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => this ? name + " (" + GetType().FullName + ")" : "null";

        public static Object Instantiate(Object original) => Cloner.Clone(original);
        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original);
        public static void Destroy(Object obj) { if (obj) EngineLoop.toDestroy.Add(obj); }
        public static void DestroyImmediate(Object obj) { if (obj) obj.Kill(); }
        public static void DontDestroyOnLoad(Object target)
        {
            var g = target as GameObject ?? (target as Component)?.gameObject;
            if (g) g.keep = true;
        }
        public static T FindObjectOfType<T>() where T : Object =>
            EngineLoop.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.comps).OfType<T>().FirstOrDefault();

        internal virtual void Kill() => destroyed = true;
        internal Object Copy() => (Object)MemberwiseClone();
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal List<Component> comps = new List<Component>();
        [NonSerialized] internal bool keep, asset = Resources.building;
        [NonSerialized] Transform _tr;
        bool _active = true;
        public int layer;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool withTransform)
        {
            this.name = name;
            if (!asset) EngineLoop.objects.Add(this);
            if (withTransform) Attach(new Transform());
        }

        public Transform transform => _tr;
        public GameObject gameObject => this;
        public bool activeSelf => _active;
        public bool activeInHierarchy => !asset && !destroyed && _active && (_tr?._parent == null || _tr._parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (value == _active) return;
            bool was = activeInHierarchy;
            _active = value;
            if (was != activeInHierarchy) Tree(this, !was);
        }

        internal static void Tree(GameObject g, bool on)
        {
            foreach (var c in g.comps.ToArray()) EngineLoop.Activate(c, on);
            foreach (var t in g._tr.children.ToArray()) if (t.gameObject._active) Tree(t.gameObject, on);
        }

        internal void Attach(Component c)
        {
            c.go = this;
            if (c is Transform t)
            {
                if (_tr != null)
                {
                    t._parent = _tr._parent; t.children = _tr.children; t.localPosition = _tr.localPosition;
                    t.localRotation = _tr.localRotation; t.localScale = _tr.localScale;
                    foreach (var ch in t.children) ch._parent = t;
                    if (t._parent) t._parent.children[t._parent.children.IndexOf(_tr)] = t;
                    comps[comps.IndexOf(_tr)] = t; _tr.destroyed = true; _tr = t;
                    return;
                }
                _tr = t;
            }
            comps.Add(c);
            if (c is MonoBehaviour b && !asset) EngineLoop.behaviours.Add(b);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform) || type == typeof(RectTransform) && _tr is RectTransform) return _tr;
            var c = (Component)Activator.CreateInstance(type, true);
            Cloner.Fill(c, 0);
            Attach(c);
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            if (activeInHierarchy) EngineLoop.Activate(c, true);
            return c;
        }

        Component GetComponent(Type t) => comps.FirstOrDefault(t.IsInstanceOfType);
        public T GetComponent<T>() => (T)(object)comps.FirstOrDefault(c => c is T);
        public T[] GetComponents<T>() => comps.OfType<T>().ToArray();
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var r = new List<T>();
            Collect(this, includeInactive, r);
            return r.ToArray();
        }
        static void Collect<T>(GameObject g, bool all, List<T> r)
        {
            if (!all && !g.activeInHierarchy) return;
            r.AddRange(g.comps.OfType<T>());
            foreach (var t in g._tr.children) Collect(t.gameObject, all, r);
        }

        /// <summary>
        /// Only an exact name is matched here, so a name containing '/' is compared as a whole
        /// name. Unity's GameObject.Find reads '/' as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => EngineLoop.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public void SendMessage(string methodName)
        {
            bool got = false;
            foreach (var b in comps.OfType<MonoBehaviour>().ToArray()) got |= EngineLoop.Send(b, methodName, out _);
            if (!got) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal override void Kill()
        {
            if (destroyed) return;
            if (activeInHierarchy) Tree(this, false);
            Gone();
            _tr._parent?.children.Remove(_tr);
        }
        void Gone()
        {
            foreach (var t in _tr.children.ToArray()) t.gameObject.Gone();
            foreach (var c in comps.ToArray()) c.Gone();
            destroyed = true;
            EngineLoop.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);

        internal override void Kill()
        {
            // Destroying a Transform is ignored without any message here. Unity also refuses, but
            // it logs an error.
            if (destroyed || this is Transform) return;
            if (go.activeInHierarchy) EngineLoop.Activate(this, false);
            Gone();
            go.comps.Remove(this);
        }
        internal void Gone()
        {
            if (this is MonoBehaviour b)
            {
                b.StopAllCoroutines();
                if (b.awoken) EngineLoop.Send(b, "OnDestroy", out _);
                EngineLoop.behaviours.Remove(b);
            }
            destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (this is MonoBehaviour b && b.awoken && go.activeInHierarchy) EngineLoop.Send(b, value ? "OnEnable" : "OnDisable", out _);
            }
        }
        public bool isActiveAndEnabled => _enabled && go && go.activeInHierarchy;
    }

    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform _parent;
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        Vector3 _lp;
        public virtual Vector3 localPosition { get => _lp; set => _lp = value; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get => _parent; set => SetParent(value); }
        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == _parent) return;
            var wp = position; var wr = rotation; var ws = Lossy();
            bool was = go.activeInHierarchy;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                var ps = p ? p.Lossy() : Vector3.one;
                localScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            if (was != go.activeInHierarchy) GameObject.Tree(go, !was);
        }
        static float Div(float a, float b) => b == 0 ? 0 : a / b;

        Vector3 Lossy() => _parent ? Vector3.Scale(_parent.Lossy(), localScale) : localScale;
        Vector3 ToWorld(Vector3 v)
        {
            var p = localPosition + localRotation * Vector3.Scale(localScale, v);
            return _parent ? _parent.ToWorld(p) : p;
        }
        Vector3 ToLocal(Vector3 v)
        {
            var p = (_parent ? _parent.ToLocal(v) : v) - localPosition;
            p = Quaternion.Inverse(localRotation) * p;
            return new Vector3(Div(p.x, localScale.x), Div(p.y, localScale.y), Div(p.z, localScale.z));
        }
        public Vector3 position
        {
            get => _parent ? _parent.ToWorld(localPosition) : localPosition;
            set => localPosition = _parent ? _parent.ToLocal(value) : value;
        }
        public Quaternion rotation
        {
            get => _parent ? _parent.rotation * localRotation : localRotation;
            set => localRotation = _parent ? Quaternion.Inverse(_parent.rotation) * value : value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        /// <summary>
        /// This takes the shortest turn from forward, so the object's roll is not kept upright.
        /// Unity's LookAt also turns the up axis toward Vector3.up.
        /// </summary>
        public void LookAt(Vector3 worldPosition) => rotation = Quaternion.FromToRotation(Vector3.forward, worldPosition - position);

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public Transform Find(string name)
        {
            var t = this;
            foreach (var part in name.Split('/'))
                if ((t = t.children.FirstOrDefault(c => c.name == part)) == null) return null;
            return t;
        }
        public Transform FindChild(string name) => Find(name);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        public int GetSiblingIndex() => _parent ? _parent.children.IndexOf(this) : 0;
        public void SetSiblingIndex(int index)
        {
            // A root transform cannot be reordered here, and GetSiblingIndex gives 0 for it. Unity
            // also orders and indexes the root objects of a scene.
            if (!_parent) return;
            var l = _parent.children;
            l.Remove(this);
            l.Insert(Math.Max(0, Math.Min(index, l.Count)), this);
        }
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < children.Count; i++) yield return children[i];
        }
    }

    public sealed class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }
        public Vector2 anchorMin { get; set; } = new Vector2(.5f, .5f);
        public Vector2 anchorMax { get; set; } = new Vector2(.5f, .5f);
        public Vector2 pivot { get; set; } = new Vector2(.5f, .5f);
        public Vector2 sizeDelta { get; set; }
        public Vector2 anchoredPosition { get; set; }
        float _z;

        Vector2 ParentSize => _parent is RectTransform p ? p.rect.size : Vector2.zero;
        Vector2 Ref()
        {
            var pr = _parent is RectTransform p ? p.rect : default;
            return pr.min + Vector2.Scale(pr.size, anchorMin + Vector2.Scale(anchorMax - anchorMin, pivot));
        }
        public override Vector3 localPosition
        {
            get { var v = Ref() + anchoredPosition; return new Vector3(v.x, v.y, _z); }
            set { anchoredPosition = (Vector2)value - Ref(); _z = value.z; }
        }
        public Vector3 anchoredPosition3D
        {
            get => new Vector3(anchoredPosition.x, anchoredPosition.y, _z);
            set { anchoredPosition = value; _z = value.z; }
        }
        public Rect rect
        {
            get
            {
                var s = sizeDelta + Vector2.Scale(ParentSize, anchorMax - anchorMin);
                return new Rect(-pivot.x * s.x, -pivot.y * s.y, s.x, s.y);
            }
        }
        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            int i = (int)axis;
            var s = sizeDelta;
            s[i] = size - ParentSize[i] * (anchorMax[i] - anchorMin[i]);
            sizeDelta = s;
        }
        public Vector2 offsetMin
        {
            get => anchoredPosition - Vector2.Scale(sizeDelta, pivot);
            set { var d = value - offsetMin; sizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - pivot); }
        }
        public Vector2 offsetMax
        {
            get => anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot);
            set { var d = value - offsetMax; sizeDelta += d; anchoredPosition += Vector2.Scale(d, pivot); }
        }
    }

    // Instantiate: copies a hierarchy and the serialized fields of its components, pointing references inside it at the copies.
    static class Cloner
    {
        internal static Object Clone(Object o)
        {
            if (o is Component c) return ((GameObject)Clone(c.gameObject)).comps[c.gameObject.comps.IndexOf(c)];
            if (!(o is GameObject src))
            {
                var copy = o.Copy();
                copy.name = o.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>();
            var root = Shell(src, null, map);
            foreach (var kv in map.ToArray()) if (kv.Key is Component) Fields(kv.Key, kv.Value, map);
            root.name = src.name + "(Clone)";
            if (root.activeInHierarchy) GameObject.Tree(root, true);
            return root;
        }

        static GameObject Shell(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            var g = new GameObject(src.name, false);
            Fields(src, g, map);
            map[src] = g;
            foreach (var c in src.comps)
            {
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                g.Attach(n);
                map[c] = n;
            }
            if (parent) { g.transform._parent = parent; parent.children.Add(g.transform); }
            foreach (var t in src.transform.children) Shell(t.gameObject, g.transform, map);
            return g;
        }

        static readonly Assembly engine = typeof(Object).Assembly;
        static IEnumerable<FieldInfo> Serialized(Type t)
        {
            for (; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized && (t.Assembly == engine || f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && Ser(f.FieldType, t.Assembly == engine))
                        yield return f;
        }
        static bool Ser(Type t, bool all) => all || t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsArray || typeof(Object).IsAssignableFrom(t)
            || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) || t.IsValueType && t.Assembly == engine || Custom(t);
        static bool Custom(Type t) => t.IsClass && !t.IsAbstract && t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(string).Assembly;

        static void Fields(object from, object to, Dictionary<object, object> map)
        {
            foreach (var f in Serialized(from.GetType())) f.SetValue(to, Map(f.GetValue(from), map));
        }

        static object Map(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v.GetType().IsValueType) return v;
            if (v is Object) return map.TryGetValue(v, out var r) ? r : v;
            if (v is Array a)
            {
                var n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) n.SetValue(Map(a.GetValue(i), map), i);
                return n;
            }
            if (v is IList l && v.GetType().IsGenericType)
            {
                var n = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in l) n.Add(Map(e, map));
                return n;
            }
            if (Custom(v.GetType()) && v.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                var n = Activator.CreateInstance(v.GetType(), true);
                Fields(v, n, map);
                return n;
            }
            return v;
        }

        // A component added at run time gets empty values in its serialized fields, as Unity's serializer leaves them.
        internal static void Fill(object o, int depth)
        {
            foreach (var f in Serialized(o.GetType()))
            {
                var t = f.FieldType;
                if (f.DeclaringType.Assembly == engine || f.GetValue(o) != null) continue;
                object v = t == typeof(string) ? "" : t.IsArray ? Array.CreateInstance(t.GetElementType(), 0)
                    : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) || Custom(t) && depth < 4 && t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t) : null;
                if (v == null) continue;
                if (Custom(t)) Fill(v, depth + 1);
                f.SetValue(o, v);
            }
        }
    }
}
