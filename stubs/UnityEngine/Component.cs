// Stand-in for the Unity engine: Component, Behaviour, MonoBehaviour (messages, coroutines), Transform and RectTransform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject?.transform; } }
        public override string name { get { return gameObject?.name; } set { if (gameObject != null) gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool on = true;

        public bool enabled
        {
            get { return on; }
            set { if (on == value) return; on = value; EnabledChanged(); }
        }

        public bool isActiveAndEnabled { get { return on && gameObject != null && gameObject.activeInHierarchy; } }

        internal virtual void EnabledChanged() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, onEnabled;
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

        internal void Wake()
        {
            if (!awoken) { awoken = true; Send(this, "Awake"); }
            if (on && !onEnabled && !destroyed && gameObject.activeInHierarchy) { onEnabled = true; Send(this, "OnEnable"); }
        }

        internal void Sleep()
        {
            if (onEnabled) { onEnabled = false; Send(this, "OnDisable"); }
        }

        internal override void EnabledChanged()
        {
            if (gameObject == null || !gameObject.activeInHierarchy || !awoken) return;
            if (on) Wake(); else Sleep();
        }

        // The message method of the script's type or its bases, private ones too; null when it has none.
        internal static MethodInfo Message(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            if (messages.TryGetValue(key, out MethodInfo m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return messages[key] = m;
        }

        // Calls a message as Unity does: a script's exception is printed and the player goes on.
        internal static void Send(MonoBehaviour mb, string name)
        {
            MethodInfo m = Message(mb.GetType(), name);
            if (m == null) return;
            object result = Call(mb, m, null);
            if (result is IEnumerator routine) mb.StartCoroutine(routine);
        }

        internal static object Call(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { LogException(target, m.Name, e.InnerException); }
            return null;
        }

        internal static void LogException(object target, string where, Exception e)
        {
            // Writes the report to standard error. Unity would send an exception thrown by a
            // script to its console log instead.
            Console.Error.WriteLine("Exception in " + target.GetType().Name + "." + where + ": " + e);
        }

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (gameObject == null || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutine.Start(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = null;
            for (Type t = GetType(); m == null && t != null; t = t.BaseType)
                m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var routine = Call(this, m, null) as IEnumerator;
            Coroutine c = StartCoroutine(routine);
            if (c != null) c.method = methodName;
            return c;
        }

        public void StopCoroutine(string methodName) { Coroutine.Stop(c => c.owner == this && c.method == methodName); }
        public void StopCoroutine(IEnumerator routine) { Coroutine.Stop(c => c.owner == this && c.root == routine); }
        public void StopCoroutine(Coroutine routine) { Coroutine.Stop(c => c == routine); }
        public void StopAllCoroutines() { Coroutine.Stop(c => c.owner == this); }
    }

    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos, scale = new Vector3(1f, 1f, 1f);
        Quaternion localRot = new Quaternion(0f, 0f, 0f, 1f);

        public Transform parent { get { return parentT; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }

        // A child by name or by path "a/b", inactive children included.
        public Transform Find(string name)
        {
            Transform cur = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in cur.children) if (c.gameObject.name == part) { next = c; break; }
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }

        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT) return;
            Vector3 pos = position; Quaternion rot = rotation;
            var tree = gameObject.Subtree();
            var before = tree.ConvertAll(g => g.activeInHierarchy);
            if (parentT != null) parentT.children.Remove(this);
            parentT = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; }
            for (int i = 0; i < tree.Count; i++)
            {
                bool now = tree[i].activeInHierarchy;
                if (now && !before[i]) tree[i].Wake();
                else if (!now && before[i]) tree[i].Sleep();
            }
        }

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Vector3 localScale { get { return scale; } set { scale = value; } }

        public Vector3 position
        {
            // The world position is built from the parent's world rotation and lossyScale. So,
            // like lossyScale, it can differ from Unity's world matrix when a scale that is not
            // uniform sits above a rotated child. Unity transforms the local position through the
            // full chain of parent matrices, and both agree when the chain has no rotations or
            // only uniform scales.
            get { return parentT == null ? localPos : parentT.position + Rotate(parentT.rotation, Mul(parentT.lossyScale, localPos)); }
            set { localPos = parentT == null ? value : Div(Rotate(Inverse(parentT.rotation), value - parentT.position), parentT.lossyScale); }
        }

        public Quaternion rotation
        {
            get { return parentT == null ? localRot : Mul(parentT.rotation, localRot); }
            set { localRot = parentT == null ? value : Mul(Inverse(parentT.rotation), value); }
        }

        /// <summary>
        /// The local scales up the chain are multiplied component by component, and the rotations
        /// between levels are left out. Unity reads lossyScale from the world matrix, so the two
        /// agree only while those rotations are none or the scales are uniform.
        /// </summary>
        public Vector3 lossyScale { get { return parentT == null ? scale : Mul(parentT.lossyScale, scale); } }

        internal void CopyLocal(Transform from) { localPos = from.localPos; localRot = from.localRot; scale = from.scale; }

        // Becomes the object's transform in place of a plain one (AddComponent<RectTransform>).
        internal void TakeOver(Transform old)
        {
            gameObject = old.gameObject;
            CopyLocal(old);
            parentT = old.parentT;
            if (parentT != null) parentT.children[parentT.children.IndexOf(old)] = this;
            foreach (Transform c in old.children) { c.parentT = this; children.Add(c); }
            old.children.Clear();
            old.destroyed = true;
        }

        static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z); }
        static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

        static Quaternion Mul(Quaternion a, Quaternion b)
        {
            return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                                  a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        static Vector3 Rotate(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = 2f * Cross(u, v);
            return v + q.w * t + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
    }

    // A UI transform: anchoredPosition is the local position's x and y (anchors at the parent's centre), rect follows sizeDelta.
    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }

        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Rect rect { get { return new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y); } }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
