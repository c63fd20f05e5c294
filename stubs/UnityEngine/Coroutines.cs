// Stand-in for the Unity engine: coroutines and the yield instructions they wait on.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    // Waits game time (scaled by Time.timeScale).
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        static readonly List<Coroutine> running = new List<Coroutine>();

        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string method;
        internal bool done;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        Coroutine waitFor;
        double resumeAt = -1;
        int yieldFrame;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
        {
            var c = new Coroutine { owner = owner, root = routine, method = method };
            c.stack.Push(routine);
            running.Add(c);
            c.Step();
            return c;
        }

        // yield null (or a WWW, which is done at once) waits for the next frame; WaitForSeconds for game time;
        // a Coroutine until it ends; a nested IEnumerator runs inside this one.
        bool Ready
        {
            get
            {
                if (waitFor != null) return waitFor.done;
                if (resumeAt >= 0) return Time.now + 1e-6 >= resumeAt;
                return Time.frame > yieldFrame;
            }
        }

        void Step()
        {
            while (!done && stack.Count > 0)
            {
                IEnumerator e = stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { MonoBehaviour.LogException(owner, "coroutine " + (method ?? root.GetType().Name), ex); break; }
                if (!more) { stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                waitFor = y as Coroutine;
                resumeAt = y is WaitForSeconds w ? Time.now + w.seconds : -1;
                yieldFrame = Time.frame;
                return;
            }
            done = true;
            running.Remove(this);
        }

        // One pass of the frame: resumes every coroutine whose wait is over.
        internal static void RunDue()
        {
            foreach (Coroutine c in running.ToArray())
                if (!c.done && c.Ready) c.Step();
        }

        internal static void Stop(Predicate<Coroutine> which)
        {
            foreach (Coroutine c in running.FindAll(which)) c.done = true;
            running.RemoveAll(which);
        }

        internal static void Clear() { running.Clear(); }
    }
}
