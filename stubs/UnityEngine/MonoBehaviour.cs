// Stand-in for Unity's MonoBehaviour: coroutines, Invoke and the yield instructions the scripts use.
// The frame loop that drives them is Engine.cs. Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        internal int framesLeft;
        public bool allowSceneActivation = true;
        public bool isDone { get { return done; } }
        public float progress { get { return done ? 1f : 0.9f * (Engine.LoadFrames - framesLeft) / Engine.LoadFrames; } }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal string methodName;
        internal bool finished;
        internal double waitUntil = -1;
        internal bool waitEndOfFrame;
        internal Coroutine waitFor;
        internal AsyncOperation waitOp;
        internal int stepFrame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal List<Coroutine> coroutines = new List<Coroutine>();
        internal List<Engine.PendingInvoke> invokes = new List<Engine.PendingInvoke>();

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Messages.Fit(GetType(), methodName, value, out bool pass);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var e = Engine.Call(this, m, pass ? new[] { value } : null) as IEnumerator;
            return e == null ? null : Engine.StartCoroutine(this, e, methodName);
        }
        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in coroutines.ToArray()) if (c.methodName == methodName) Engine.Stop(c);
        }
        public void StopAllCoroutines() { foreach (Coroutine c in coroutines.ToArray()) Engine.Stop(c); }

        public void Invoke(string methodName, float time) { invokes.Add(new Engine.PendingInvoke(methodName, Time.time + time)); Engine.Track(this); }
        public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }
    }
}
