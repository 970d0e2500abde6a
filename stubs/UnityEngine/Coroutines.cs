// Stand-in for Unity's coroutine scheduler and Invoke timers, stepped by Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal bool done;
        // What the routine waits for: the frame to resume in, a time, the end of a frame, or a condition.
        internal int resumeFrame;
        internal double resumeTime;
        internal bool endOfFrame;
        internal Func<bool> until;
        internal Coroutine parent;

        internal Coroutine() { }
    }

    internal static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            Coroutine co = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            if (owner.destroyed || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                co.done = true;
                return co;
            }
            running.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            if (co.done) return;
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more || co.done)
            {
                Finish(co);
                return;
            }
            Wait(co, co.routine.Current);
        }

        static void Wait(Coroutine co, object y)
        {
            co.until = null;
            co.endOfFrame = false;
            co.resumeTime = 0;
            co.resumeFrame = Time.frameCount + 1;
            // WaitForFixedUpdate has no case of its own, so, like null or any other value, it
            // resumes on the next frame; Unity resumes it after the next physics step.
            if (y is WaitForSeconds)
                co.resumeTime = Time.timeExact + ((WaitForSeconds)y).seconds;
            else if (y is WaitForEndOfFrame)
            {
                co.endOfFrame = true;
                co.resumeFrame = Engine.inFrame && !Engine.inEndOfFrame ? Time.frameCount : Time.frameCount + 1;
            }
            else if (y is Coroutine)
            {
                Coroutine child = (Coroutine)y;
                if (!child.done) child.parent = co;
                co.until = () => child.done;
            }
            else if (y is IEnumerator)
            {
                Coroutine child = Start(co.owner, (IEnumerator)y, null);
                if (!child.done) child.parent = co;
                co.until = () => child.done;
            }
            else if (y is WWW)
            {
                WWW www = (WWW)y;
                co.until = () => www.isDone;
            }
            else if (y is AsyncOperation)
            {
                AsyncOperation op = (AsyncOperation)y;
                co.until = () => op.isDone;
            }
        }

        static void Finish(Coroutine co)
        {
            co.done = true;
            running.Remove(co);
            Coroutine parent = co.parent;
            co.parent = null;
            // A parent waiting on this routine goes on at once, as in Unity.
            if (parent != null && !parent.done && running.Contains(parent)) Step(parent);
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            if (co.endOfFrame != endOfFrame) return false;
            if (co.resumeFrame > Time.frameCount) return false;
            if (co.resumeTime > 0 && co.resumeTime > Time.timeExact + 1e-6) return false;
            if (co.until != null && !co.until()) return false;
            return true;
        }

        internal static void Run(bool endOfFrame)
        {
            foreach (Coroutine co in running.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; running.Remove(co); continue; }
                if (Ready(co, endOfFrame)) Step(co);
            }
        }

        internal static void Stop(MonoBehaviour owner, string methodName)
        {
            StopWhere(co => co.owner == (object)owner && co.methodName == methodName);
        }

        internal static void Stop(MonoBehaviour owner, IEnumerator routine)
        {
            StopWhere(co => co.owner == (object)owner && co.routine == routine);
        }

        internal static void Stop(MonoBehaviour owner, Coroutine routine)
        {
            // The owner is not checked, so a call through any MonoBehaviour stops this routine;
            // Unity stops it only through the MonoBehaviour that started it.
            StopWhere(co => co == routine);
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            StopWhere(co => co.owner == (object)owner);
        }

        static void StopWhere(Predicate<Coroutine> match)
        {
            foreach (Coroutine co in running.ToArray())
                if (match(co)) { co.done = true; running.Remove(co); }
        }

        internal static void Clear()
        {
            running.Clear();
        }
    }

    internal static class Invokes
    {
        sealed class Entry
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float repeat;
        }

        static readonly List<Entry> entries = new List<Entry>();

        internal static void Add(MonoBehaviour owner, string method, float time, float repeatRate)
        {
            entries.Add(new Entry { owner = owner, method = method, due = Time.timeExact + time, repeat = repeatRate });
        }

        internal static void Run()
        {
            foreach (Entry e in entries.ToArray())
            {
                if (!entries.Contains(e)) continue;
                if (e.owner.destroyed) { entries.Remove(e); continue; }
                if (e.due > Time.timeExact + 1e-6) continue;
                if (e.repeat < 0f) entries.Remove(e);
                else e.due += Math.Max(e.repeat, 1e-4f);
                Messages.Invoke(e.owner, e.method, null, false);
            }
        }

        internal static void Cancel(MonoBehaviour owner, string method)
        {
            entries.RemoveAll(e => e.owner == (object)owner && (method == null || e.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return entries.Exists(e => e.owner == (object)owner && (method == null || e.method == method));
        }

        internal static void Clear()
        {
            entries.Clear();
        }
    }
}
