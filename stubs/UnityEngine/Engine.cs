// Stand-in for the Unity engine (the frame loop, coroutines, Time; EngineHost is the stand-in's own host API): not Unity's code; written from the callers in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    // Host API of the stand-in (not Unity's): the host program and tests drive frames with it.
    public static class EngineHost
    {
        /// <summary>
        /// Imitates Unity's frame loop for hosts and tests. EngineHost.Step advances Time and runs
        /// one frame, and Time moves only by the deltaTime passed to it. Engine keeps the shared
        /// lists of objects, behaviours, pending Starts, coroutines and timed destroys, and calls
        /// lifecycle messages by reflection. A Coroutine resumes its nested routines once its wait
        /// condition is met.
        /// </summary>
        public static int FrameCount => Time.frameCount;

        // One frame: scene loads finish, pending Starts, trigger messages, Update, coroutines, LateUpdate, end-of-frame destroys.
        public static void Step(float deltaTime = 1f / 60f)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = deltaTime;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            SceneManagement.SceneManager.FinishLoads();
            Engine.StartPending();
            Physics.Triggers();
            // FixedUpdate is never called; Unity calls it on its own fixed time step.
            Engine.CallAll("Update");
            foreach (Coroutine co in Engine.coroutines.ToArray())
            {
                if (!co.finished && co.lastFrame != Time.frameCount) co.Advance();
            }
            Engine.coroutines.RemoveAll(c => c.finished);
            Engine.CallAll("LateUpdate");
            Engine.EndOfFrame();
        }

        public static void Run(int frames, float deltaTime = 1f / 60f)
        {
            for (int i = 0; i < frames; i++) Step(deltaTime);
        }

        // Runs frames until done() is true (true) or timeoutSeconds of wall-clock time pass (false).
        public static bool RunUntil(Func<bool> done, float timeoutSeconds = 10f, float deltaTime = 1f / 60f)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.Elapsed.TotalSeconds > timeoutSeconds) return false;
                Step(deltaTime);
                Thread.Sleep(1);
            }
            return true;
        }

        // Destroys every object, clears the scene, PlayerPrefs and Time.
        public static void Reset()
        {
            foreach (GameObject go in Engine.objects.ToArray()) if (go.transform.parent == null) Engine.DestroyNow(go);
            Engine.objects.Clear();
            Engine.behaviours.Clear();
            Engine.coroutines.Clear();
            Engine.pendingStart.Clear();
            Engine.destroyQueue.Clear();
            Physics.touching.Clear();
            SceneManagement.SceneManager.pending.Clear();
            PlayerPrefs.DeleteAll();
            Time.time = Time.deltaTime = Time.unscaledDeltaTime = 0f;
            Time.timeScale = 1f;
            Time.frameCount = 0;
        }
    }

    public static partial class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
    }

    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Calls the named parameterless lifecycle method of the runtime type (any access, inherited too); a message with an
        // argument calls the method that takes it, or else the parameterless one.
        internal static void Call(MonoBehaviour mb, string name, object arg = null)
        {
            Type type = mb.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                    m = (arg == null ? null : t.GetMethod(name, flags, null, new[] { arg.GetType() }, null)) ?? t.GetMethod(name, flags, null, Type.EmptyTypes, null);
                }
                methods[(type, name)] = m;
            }
            if (m == null) return;
            try
            {
                object r = m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
                // Any message that returns an IEnumerator is started as a coroutine here, whereas
                // Unity allows this only for Start and event messages such as collision ones.
                if (r is IEnumerator e && mb) mb.StartCoroutine(e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        internal static void CallAll(string name)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.m_live && mb.m_started && !mb.m_destroyed) Call(mb, name);
            }
        }

        internal static void StartPending()
        {
            for (int i = 0; i < pendingStart.Count; i++)
            {
                MonoBehaviour mb = pendingStart[i];
                if (mb.m_live && !mb.m_started && !mb.m_destroyed)
                {
                    mb.m_started = true;
                    Call(mb, "Start");
                }
            }
            pendingStart.Clear();
        }

        // Brings the behaviours of go (and its children) in line with its active state: Awake, OnEnable, OnDisable.
        internal static void Sync(GameObject go, bool children = true)
        {
            if (go.m_destroyed) return;
            bool active = go.activeInHierarchy;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_destroyed) continue;
                if (active && !mb.m_awoken)
                {
                    mb.m_awoken = true;
                    Call(mb, "Awake");
                    if (mb.m_destroyed) continue;
                    active = go.activeInHierarchy;
                }
                bool live = active && mb.m_enabled && mb.m_awoken;
                if (live && !mb.m_live)
                {
                    mb.m_live = true;
                    if (!mb.m_started) pendingStart.Add(mb);
                    Call(mb, "OnEnable");
                }
                else if (!live && mb.m_live)
                {
                    mb.m_live = false;
                    Call(mb, "OnDisable");
                }
                if (!active) mb.StopAllCoroutines();
            }
            if (children) foreach (Transform t in go.transform.m_children.ToArray()) Sync(t.gameObject);
        }

        internal static void QueueDestroy(Object obj, float delay)
        {
            destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void EndOfFrame()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (var kv in destroyQueue.ToArray())
                {
                    if (kv.Value > Time.time) continue;
                    destroyQueue.Remove(kv);
                    DestroyNow(kv.Key);
                    any = true;
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform t in go.transform.m_children.ToArray()) DestroyNow(t.gameObject);
                foreach (Component c in go.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
                go.transform.DetachFromParent();
                go.m_destroyed = go.transform.m_destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Can't destroy Transform component; destroy its GameObject instead.");
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    mb.StopAllCoroutines();
                    if (mb.m_live) { mb.m_live = false; Call(mb, "OnDisable"); }
                    mb.m_destroyed = true;
                    if (mb.m_awoken) Call(mb, "OnDestroy");
                    behaviours.Remove(mb);
                }
                c.m_destroyed = true;
                c.gameObject?.components.Remove(c);
            }
            else
            {
                obj.m_destroyed = true;
            }
        }
    }

    public partial class YieldInstruction { }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed partial class WaitForEndOfFrame : YieldInstruction { }

    // As in Unity, it is also an IEnumerator that yields while keepWaiting.
    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public partial class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    public sealed partial class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        Func<bool> wait;
        internal bool finished;
        internal int lastFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            root = routine;
            stack.Push(routine);
        }

        internal void Stop()
        {
            finished = true;
            owner.m_coroutines.Remove(this);
        }

        // Runs the routine up to its next yield that waits.
        internal void Advance()
        {
            lastFrame = Time.frameCount;
            if (wait != null)
            {
                if (!wait()) return;
                wait = null;
            }
            while (!finished)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (finished) return;
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) Stop();
                    continue;
                }
                switch (top.Current)
                {
                    case WaitForSeconds w:
                        float until = Time.time + w.seconds;
                        wait = () => Time.time >= until;
                        return;
                    case AsyncOperation op:
                        wait = () => op.isDone;
                        return;
                    case Coroutine c:
                        wait = () => c.finished;
                        return;
                    case IEnumerator e:
                        stack.Push(e);
                        continue;
                    // WaitForEndOfFrame, null and any other value resume in the next frame's
                    // coroutine pass; Unity resumes WaitForEndOfFrame at the end of the same
                    // frame.
                    default:
                        return;
                }
            }
        }
    }
}
