// Stand-in for the Unity engine: GameObject, its components, activation and the scene's object list.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        // Every scene object in creation order; prefab templates are not in it.
        internal static readonly List<GameObject> live = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        internal bool self = true, template, keepOnLoad;
        Transform t;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool template)
        {
            this.name = name;
            this.template = template;
            t = new Transform();
            t.gameObject = this;
            components.Add(t);
            if (!template) live.Add(this);
        }

        public Transform transform { get { return t; } }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return self; } }
        public bool activeInHierarchy { get { return !template && !destroyed && ActiveChain; } }

        // activeSelf of this object and all its parents, which is what counts inside a prefab template too.
        internal bool ActiveChain { get { return self && (t.parent == null || t.parent.gameObject.ActiveChain); } }

        public void SetActive(bool value)
        {
            if (self == value) return;
            var tree = Subtree();
            var before = tree.ConvertAll(g => g.activeInHierarchy);
            self = value;
            for (int i = 0; i < tree.Count; i++)
            {
                bool now = tree[i].activeInHierarchy;
                if (now && !before[i]) tree[i].Wake();
                else if (!now && before[i]) tree[i].Sleep();
            }
        }

        // Awake (once) and OnEnable of the object's behaviours, as when it becomes active.
        internal void Wake()
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour mb && activeInHierarchy && mb.gameObject == this) mb.Wake();
        }

        internal void Sleep()
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour mb) { mb.Sleep(); mb.StopAllCoroutines(); }
        }

        internal List<GameObject> Subtree()
        {
            var list = new List<GameObject> { this };
            for (int i = 0; i < list.Count; i++)
                foreach (Transform child in list[i].t.children) list.Add(child.gameObject);
            return list;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform))
            {
                if (t is RectTransform rt) return rt;
                var r = new RectTransform();
                r.TakeOver(t);
                components[0] = t = r;
                return r;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy) mb.Wake();
            return c;
        }

        internal void RemoveComponent(Component c)
        {
            if (c is Transform) { Debug.LogError("Can't destroy Transform component of '" + name + "'."); return; }
            if (c is MonoBehaviour mb) { mb.Sleep(); mb.StopAllCoroutines(); if (mb.awoken) MonoBehaviour.Send(mb, "OnDestroy"); }
            components.Remove(c);
            c.destroyed = true;
        }

        internal void DestroyNow()
        {
            if (destroyed) return;
            var tree = Subtree();
            foreach (GameObject g in tree) g.Sleep();
            foreach (GameObject g in tree)
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour mb && mb.awoken) MonoBehaviour.Send(mb, "OnDestroy");
            foreach (GameObject g in tree)
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
                live.Remove(g);
            }
            if (t.parent != null) t.parent.children.Remove(t);
            t.parentT = null;
        }

        // Copies names, activity and transforms of the tree; components are created empty (fields are copied later).
        internal GameObject CopyTree(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name, true) { self = self, tag = tag };
            map[this] = copy;
            if (t is RectTransform rt) ((RectTransform)copy.AddComponent(typeof(RectTransform))).sizeDelta = rt.sizeDelta;
            copy.t.CopyLocal(t);
            map[t] = copy.t;
            if (parent != null) { copy.t.parentT = parent; parent.children.Add(copy.t); }
            foreach (Component c in components)
            {
                if (c is Transform) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.gameObject = copy;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in t.children) child.gameObject.CopyTree(copy.t, map);
            return copy;
        }

        // Turns a freshly copied tree into scene objects and runs Awake/OnEnable where active.
        internal void BringToLife()
        {
            var tree = Subtree();
            foreach (GameObject g in tree) { g.template = false; live.Add(g); }
            foreach (GameObject g in tree) if (g.activeInHierarchy) g.Wake();
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components) if (c is T x) list.Add(x);
            return list.ToArray();
        }

        // Depth first, this object included; only objects that are active (as Unity).
        public T GetComponentInChildren<T>()
        {
            // Subtree lists the object, then all its children, then the grandchildren, level by
            // level, while Unity searches depth first. Say a grandchild under the first child and
            // the second child both hold a match. This returns the second child's component, and
            // Unity returns the grandchild's.
            foreach (GameObject g in Subtree())
                if (g.ActiveChain) { Component c = g.GetComponent(typeof(T)); if (c != null) return (T)(object)c; }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            // The level-by-level order of Subtree also sets the order of this array, where Unity
            // lists components depth first.
            foreach (GameObject g in Subtree())
                if (includeInactive || g.ActiveChain) list.AddRange(g.GetComponents<T>());
            return list.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform p = t; p != null; p = p.parent)
                if (p.gameObject.ActiveChain) { Component c = p.gameObject.GetComponent(typeof(T)); if (c != null) return (T)(object)c; }
            return default(T);
        }

        // A name, or a path "a/b/c" (a leading '/' starts at the scene roots); only active objects are found.
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rootOnly = name.StartsWith("/");
            string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (GameObject go in live.ToArray())
            {
                if (go.name != parts[0] || !go.activeInHierarchy || (rootOnly && go.t.parent != null)) continue;
                if (parts.Length == 1) return go;
                Transform found = go.t.Find(parts[1]);
                if (found != null && found.gameObject.activeInHierarchy) return found.gameObject;
            }
            return null;
        }
    }
}
