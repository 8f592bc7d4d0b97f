// Stand-in for the Unity engine (UnityEngine): objects, game objects, components and transforms.
// A plain replacement that lets the game's scripts run; the frame loop and views are in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        internal bool destroyed;
        string _name = "";
        public virtual string name { get => _name; set => _name = value; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Gives only the name, while Unity's ToString puts the type in parentheses after it.
        /// </summary>
        public override string ToString() => name;

        public static Object Instantiate(Object original) => Engine.Clone(original);
        /// <summary>
        /// The rotation argument is not applied in this stub; Unity sets the clone to it.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var o = Engine.Clone(original);
            Engine.GameObjectOf(o).transform.position = position;
            return o;
        }
        public static void Destroy(Object o) => Engine.DestroyLater(o, 0);
        public static void Destroy(Object o, float t) => Engine.DestroyLater(o, t);
        public static void DestroyImmediate(Object o) => Engine.DestroyNow(o);
        public static void DestroyObject(Object o) => Destroy(o);
        public static void DontDestroyOnLoad(Object o) { var g = Engine.GameObjectOf(o); if (g != null) g.keep = true; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf_ = true, awoken, keep, placeholder;
        internal System.Text.Json.JsonElement? view;
        internal GameObject asset; // a prefab's own scripts, once asked for (Engine.Asset)
        internal bool prefab;
        public int layer;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { awoken = true; }
        internal GameObject(string name, bool root)
        {
            this.name = name;
            transform = new Transform { go = this };
            components.Add(transform);
            if (root) Engine.roots.Add(this);
        }

        public bool activeSelf => activeSelf_;
        public bool activeInHierarchy => activeSelf_ && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool active { get => activeInHierarchy; set => SetActive(value); }
        public void SetActive(bool v)
        {
            bool was = activeInHierarchy;
            activeSelf_ = v;
            if (!was && activeInHierarchy) Engine.Wake(this);
        }

        /// <summary>
        /// Where Unity gives null for a missing component, this stub adds one to a placeholder
        /// object (any concrete type but MonoBehaviour) or takes it from the prefab's asset.
        /// </summary>
        public Component GetComponent(Type t)
        {
            var c = components.FirstOrDefault(x => t.IsInstanceOfType(x) && !x.destroyed);
            if (c == null && placeholder && !t.IsAbstract && t != typeof(MonoBehaviour)) c = AddComponent(t);
            if (c == null && prefab) c = Engine.Asset(this).GetComponent(t);
            return c;
        }
        public Component GetComponent(string type) { var t = Engine.TypeByName(type); return t == null ? null : GetComponent(t); }
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component[] GetComponents(Type t) => components.Where(x => t.IsInstanceOfType(x) && !x.destroyed).ToArray();
        public Component[] GetComponentsInChildren(Type t) =>
            Engine.Tree(this).Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents(t)).ToArray();

        public Component AddComponent(Type t)
        {
            var c = (Component)Activator.CreateInstance(t);
            c.go = this;
            components.Add(c);
            if (awoken && activeInHierarchy) Engine.AwakeComponent(c);
            return c;
        }
        public Component AddComponent(string type) => AddComponent(Engine.TypeByName(type) ?? throw new ArgumentException("no component type " + type));
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public void SendMessage(string method) => SendMessage(method, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string method, object value) => SendMessage(method, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string method, object value, SendMessageOptions options) => Engine.Send(this, method, value, options);
        public void SendMessage(string method, SendMessageOptions options) => SendMessage(method, null, options);
        // To this object and every child under it.
        public void BroadcastMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.DontRequireReceiver)
        {
            // The options argument is ignored and a receiver is never required, whereas Unity
            // honours it and defaults to RequireReceiver.
            Engine.Send(this, method, value, SendMessageOptions.DontRequireReceiver);
            foreach (Transform c in transform.children.ToList()) c.gameObject.BroadcastMessage(method, value);
        }

        public Component GetComponentInChildren(Type t) => GetComponentsInChildren(t).FirstOrDefault();
        /// <summary>
        /// Unity gives null when the object lacks such a component; this stub adds one on first
        /// access.
        /// </summary>
        public Renderer renderer => GetOrMake<Renderer>();
        public Collider collider => (Collider)GetComponent(typeof(Collider));
        public Camera camera => GetOrMake<Camera>();
        public Animation animation => GetOrMake<Animation>();
        // Art that a view doesn't list (a renderer, an animation) is a blank placeholder.
        internal T GetOrMake<T>() where T : Component => GetComponent<T>() ?? AddComponent<T>();

        public static GameObject Find(string name) => Engine.Find(name);
        /// <summary>
        /// An undefined tag gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.AllObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public virtual Transform transform => go?.transform;
        public override string name { get => go?.name; set { if (go != null) go.name = value; } }
        public string tag { get => go.tag; set => go.tag = value; }
        public Renderer renderer => go.renderer;
        public Collider collider => (Collider)go.GetComponent(typeof(Collider));
        public Animation animation => go.animation;
        public bool active { get => go.active; set => go.active = value; }
        public Component GetComponent(Type t) => go.GetComponent(t);
        public Component GetComponent(string t) => go.GetComponent(t);
        public T GetComponent<T>() where T : Component => go.GetComponent<T>();
        public Component[] GetComponentsInChildren(Type t) => go.GetComponentsInChildren(t);
        public Component GetComponentInChildren(Type t) => go.GetComponentInChildren(t);
        public T GetComponentInChildren<T>() where T : Component => (T)go.GetComponentInChildren(typeof(T));
        public void SendMessage(string m) => go.SendMessage(m);
        public void SendMessage(string m, object v) => go.SendMessage(m, v);
        public void SendMessage(string m, object v, SendMessageOptions o) => go.SendMessage(m, v, o);
        public void SendMessage(string m, SendMessageOptions o) => go.SendMessage(m, null, o);
        public void BroadcastMessage(string m, object v = null, SendMessageOptions o = SendMessageOptions.DontRequireReceiver) => go.BroadcastMessage(m, v, o);
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled { get => _enabled; set { bool was = _enabled; _enabled = value; if (!was && value) Engine.Enabled(this); } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
        public void StopAllCoroutines() => Engine.StopCoroutines(this);
        public void InvokeRepeating(string method, float time, float repeatRate) => Engine.StartCoroutine(this, Engine.Repeat(this, method, time, repeatRate), method);
        public void Invoke(string method, float time) => Engine.StartCoroutine(this, Engine.Later(this, method, time), method);
        public void CancelInvoke(string method) => Engine.StopCoroutines(this, method);
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parent_;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;
        /// <summary>
        /// Unity derives rotation, localRotation and eulerAngles from one orientation; here each is
        /// a separate value, so setting one leaves the others unchanged.
        /// </summary>
        public Quaternion rotation = Quaternion.identity, localRotation = Quaternion.identity; // kept as set (scripts only copy them)
        public Vector3 eulerAngles { get => parent_ == null ? localEulerAngles : parent_.eulerAngles + localEulerAngles; set => localEulerAngles = parent_ == null ? value : value - parent_.eulerAngles; }
        /// <summary>
        /// Moves along world axes, whereas Unity's Translate without a Space argument moves along
        /// the transform's own axes.
        /// </summary>
        public void Translate(Vector3 v) => position = position + v;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void DetachChildren() { foreach (var c in children.ToList()) c.parent = null; }
        public void RotateAround(Vector3 point, Vector3 axis, float angle) => localEulerAngles += new Vector3(axis.x * angle, axis.y * angle, axis.z * angle); // turns in place
        public int childCount => children.Count;
        public Transform GetChild(int i) => children[i];

        public override Transform transform => this;
        public Transform parent
        {
            get => parent_;
            set
            {
                if (parent_ == value) return;
                var world = position;
                if (parent_ != null) parent_.children.Remove(this); else Engine.roots.Remove(go);
                parent_ = value;
                if (value != null) value.children.Add(this); else Engine.roots.Add(go);
                position = world;
            }
        }
        public Transform root => parent_ == null ? this : parent_.root;
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        /// <summary>
        /// Only the parent's world position is added, without the parent rotation and scale that
        /// Unity applies to localPosition.
        /// </summary>
        public Vector3 position
        {
            get => parent_ == null ? localPosition : parent_.position + localPosition;
            set => localPosition = parent_ == null ? value : value - parent_.position;
        }

        // A path of child names separated by '/'.
        public Transform Find(string path)
        {
            // A missing child under a placeholder object is created in this stub; Unity's Find
            // gives null.
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                var next = t.children.FirstOrDefault(c => c.go.name == part && !c.destroyed);
                if (next == null && t.go.placeholder) next = Engine.Placeholder(part, t).transform;
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        public Transform FindChild(string path) => Find(path);
    }
}
