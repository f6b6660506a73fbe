// Stand-in for the game engine's API (UnityEngine): the engine's frame loop (script messages, coroutines, deferred destroys). Written from the calls in src/.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The engine's main loop, run by the host. Each frame:
    /// Time advances; Start for scripts not started yet; the fixed steps due (fixed time catching up
    /// with game time): FixedUpdate, then coroutines waiting for WaitForFixedUpdate; Start again for
    /// scripts made during the fixed steps; Update; coroutines waiting for the next frame,
    /// for WaitForSeconds (game time) or for an AsyncOperation; LateUpdate; coroutines waiting for
    /// WaitForEndOfFrame; then the objects destroyed during the frame go (OnDisable/OnDestroy).
    /// Awake/OnEnable/OnDisable are sent at once as objects are made, activated, enabled or disabled.
    /// An exception thrown by a script is logged with Debug.LogException and the loop goes on.
    /// </summary>
    public static class FrameLoop
    {
        private const float MaximumDeltaTime = 1f / 3f;

        private static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<ScriptableObject> s_ScriptableObjects = new List<ScriptableObject>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<Object> s_DestroyQueue = new List<Object>();
        private static readonly List<Action> s_AtNextFrame = new List<Action>();

        private static bool s_InFrame;
        private static bool s_InEndOfFrame;
        private static long s_FixedStep;

        /// <summary>Frames run by Run, in all.</summary>
        public static int FramesRun { get; private set; }

        /// <summary>Runs that many frames of deltaTime seconds each.</summary>
        public static void Run(int frames, float deltaTime)
        {
            for (int i = 0; i < frames; i++)
                RunFrame(deltaTime);
        }

        internal static bool InFrame
        {
            get { return s_InFrame; }
        }

        private static void RunFrame(float deltaTime)
        {
            s_InFrame = true;
            try
            {
                Time.BeginFrame(deltaTime);
                RunFrameStartActions();
                RunStarts();

                int maxSteps = Math.Max(1, (int)Math.Ceiling(MaximumDeltaTime / Time.fixedDeltaTime));
                int steps = 0;
                while (Time.NextFixedStep())
                {
                    s_FixedStep++;
                    Time.s_InFixedStep = true;
                    try
                    {
                        CallAll(m => m.FixedUpdate);
                        // Unlike Unity, which runs its physics simulation and the trigger and
                        // collision messages between FixedUpdate and the coroutines waiting for
                        // WaitForFixedUpdate, this stub simulates no physics, so those coroutines
                        // resume straight after FixedUpdate.
                        ResumeCoroutines(Coroutine.Wait.FixedUpdate);
                    }
                    finally
                    {
                        Time.s_InFixedStep = false;
                    }
                    if (++steps >= maxSteps)
                    {
                        Time.CatchUpFixedTime();
                        break;
                    }
                }

                RunStarts();
                CallAll(m => m.Update);
                // In Unity the internal animation update runs between these coroutines and
                // LateUpdate; this stub animates nothing, so LateUpdate follows at once.
                ResumeCoroutines(Coroutine.Wait.NextFrame);
                CallAll(m => m.LateUpdate);
                s_InEndOfFrame = true;
                // Unity resumes WaitForEndOfFrame coroutines only after the cameras and GUI have
                // rendered the frame; this stub renders nothing, so they run right after
                // LateUpdate.
                ResumeCoroutines(Coroutine.Wait.EndOfFrame);
                s_InEndOfFrame = false;
                RunDestroys();
            }
            finally
            {
                s_InFrame = false;
                s_InEndOfFrame = false;
                FramesRun++;
            }
        }

        /// <summary>Runs action at the start of the next frame (background operations end there).</summary>
        internal static void AfterFrameStart(Action action)
        {
            s_AtNextFrame.Add(action);
        }

        private static void RunFrameStartActions()
        {
            if (s_AtNextFrame.Count == 0) return;
            Action[] actions = s_AtNextFrame.ToArray();
            s_AtNextFrame.Clear();
            foreach (Action a in actions)
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        // ---------------------------------------------------------------- registries

        internal static void RegisterGameObject(GameObject go)
        {
            s_GameObjects.Add(go);
        }

        internal static void UnregisterGameObject(GameObject go)
        {
            s_GameObjects.Remove(go);
        }

        internal static void RegisterComponent(Component c)
        {
            if (c is MonoBehaviour mb) s_Behaviours.Add(mb);
        }

        internal static void UnregisterComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            s_Behaviours.Remove(mb);
            StopCoroutinesOf(mb);
        }

        internal static void RegisterScriptableObject(ScriptableObject so)
        {
            s_ScriptableObjects.Add(so);
        }

        internal static void UnregisterScriptableObject(ScriptableObject so)
        {
            s_ScriptableObjects.Remove(so);
        }

        internal static GameObject[] GameObjects()
        {
            return s_GameObjects.ToArray();
        }

        /// <summary>The live objects of a type: game objects and components of active objects, and scriptable objects.</summary>
        internal static IEnumerable<Object> LiveObjects(Type type)
        {
            bool wantGameObjects = type.IsAssignableFrom(typeof(GameObject));
            foreach (GameObject go in s_GameObjects.ToArray())
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (wantGameObjects) yield return go;
                foreach (Component c in go.m_Components.ToArray())
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) yield return c;
            }
            foreach (ScriptableObject so in s_ScriptableObjects.ToArray())
                if (!so.m_Destroyed && type.IsInstanceOfType(so)) yield return so;
        }

        // ---------------------------------------------------------------- activation messages

        /// <summary>After the object's active state may have changed: Awake/OnEnable/OnDisable for its scripts and those below it.</summary>
        internal static void RefreshActivation(GameObject root)
        {
            if (Object.IsNull(root)) return;
            foreach (GameObject go in root.transform.Subtree(true))
                foreach (Component c in go.m_Components.ToArray())
                    RefreshComponent(c);
        }

        /// <summary>Sends Awake (first time its object is active), then OnEnable or OnDisable as its enabled-and-active state changed.</summary>
        internal static void RefreshComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.m_Destroyed || mb.m_GameObject == null) return;
            GameObject go = mb.m_GameObject;
            bool active = go.activeInHierarchy;
            LifecycleMethods methods = LifecycleMethods.For(mb.GetType());
            if (active && !mb.m_Awoken)
            {
                mb.m_Awoken = true;
                LifecycleMethods.Call(methods.Awake, mb, null);
                if (mb.m_Destroyed) return;
                active = go.activeInHierarchy;
            }
            bool wanted = active && mb.enabled;
            if (wanted && !mb.m_EnableSent)
            {
                mb.m_EnableSent = true;
                LifecycleMethods.Call(methods.OnEnable, mb, null);
            }
            else if (!wanted && mb.m_EnableSent)
            {
                mb.m_EnableSent = false;
                LifecycleMethods.Call(methods.OnDisable, mb, null);
            }
            if (!active) StopCoroutinesOf(mb);
        }

        internal static void SendDisable(MonoBehaviour mb)
        {
            if (!mb.m_EnableSent) return;
            mb.m_EnableSent = false;
            LifecycleMethods.Call(LifecycleMethods.For(mb.GetType()).OnDisable, mb, null);
        }

        internal static void SendDestroy(MonoBehaviour mb)
        {
            if (!mb.m_Awoken || mb.m_DestroySent) return;
            mb.m_DestroySent = true;
            StopCoroutinesOf(mb);
            LifecycleMethods.Call(LifecycleMethods.For(mb.GetType()).OnDestroy, mb, null);
        }

        // ---------------------------------------------------------------- per-frame messages

        private static void RunStarts()
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Started || mb.m_Destroyed || !mb.m_EnableSent) continue;
                mb.m_Started = true;
                object result = LifecycleMethods.Call(LifecycleMethods.For(mb.GetType()).Start, mb, null);
                if (result is IEnumerator routine && !mb.m_Destroyed)
                    StartCoroutine(mb, routine);
            }
        }

        private static void CallAll(Func<LifecycleMethods, System.Reflection.MethodInfo> pick)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Destroyed || !mb.m_Started || !mb.m_EnableSent) continue;
                System.Reflection.MethodInfo method = pick(LifecycleMethods.For(mb.GetType()));
                if (method != null) LifecycleMethods.Call(method, mb, null);
            }
        }

        // ---------------------------------------------------------------- coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (owner.m_Destroyed || (owner.m_GameObject != null && !owner.m_GameObject.activeInHierarchy))
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine);
            owner.m_Coroutines.Add(co);
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        private static void StopCoroutinesOf(MonoBehaviour mb)
        {
            if (mb.m_Coroutines.Count == 0) return;
            foreach (Coroutine co in mb.m_Coroutines.ToArray())
                Finish(co);
        }

        private static void Finish(Coroutine co)
        {
            if (co.m_Done) return;
            co.m_Done = true;
            co.m_Wait = Coroutine.Wait.None;
            co.m_Owner.m_Coroutines.Remove(co);
            s_Coroutines.Remove(co);
            if (co.m_Waiters.Count == 0) return;
            Coroutine[] waiters = co.m_Waiters.ToArray();
            co.m_Waiters.Clear();
            foreach (Coroutine w in waiters)
            {
                if (w.m_Done || w.m_Wait != Coroutine.Wait.OtherCoroutine || !ReferenceEquals(w.m_WaitingFor, co)) continue;
                w.m_Wait = Coroutine.Wait.None;
                w.m_WaitingFor = null;
                if (OwnerCanRun(w)) Step(w);
                else Finish(w);
            }
        }

        private static bool OwnerCanRun(Coroutine co)
        {
            MonoBehaviour owner = co.m_Owner;
            return !owner.m_Destroyed && (owner.m_GameObject == null || owner.m_GameObject.activeInHierarchy);
        }

        /// <summary>Runs the coroutine until it yields something to wait for, or ends.</summary>
        private static void Step(Coroutine co)
        {
            if (co.m_Running || co.m_Done) return;
            co.m_Running = true;
            try
            {
                while (!co.m_Done)
                {
                    IEnumerator top = co.m_Stack.Peek();
                    bool moved;
                    try
                    {
                        moved = top.MoveNext();
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                        co.m_Running = false;
                        Finish(co);
                        return;
                    }
                    if (co.m_Done) return;
                    if (!moved)
                    {
                        co.m_Stack.Pop();
                        if (co.m_Stack.Count == 0)
                        {
                            co.m_Running = false;
                            Finish(co);
                            return;
                        }
                        continue;
                    }
                    if (Wait(co, top.Current)) return;
                }
            }
            finally
            {
                co.m_Running = false;
            }
        }

        /// <summary>Sets what the coroutine waits for after yielding value; false if it goes on at once.</summary>
        private static bool Wait(Coroutine co, object value)
        {
            co.m_Wait = Coroutine.Wait.NextFrame;
            co.m_ResumeFrame = Time.frameCount + 1;
            switch (value)
            {
                case null:
                    return true;
                case WaitForSeconds seconds:
                    co.m_Wait = Coroutine.Wait.Seconds;
                    co.m_ResumeTime = Time.time + seconds.m_Seconds;
                    return true;
                case WaitForFixedUpdate _:
                    co.m_Wait = Coroutine.Wait.FixedUpdate;
                    co.m_ResumeFixedStep = s_FixedStep + 1;
                    return true;
                case WaitForEndOfFrame _:
                    co.m_Wait = Coroutine.Wait.EndOfFrame;
                    co.m_ResumeFrame = s_InFrame && !s_InEndOfFrame ? Time.frameCount : Time.frameCount + 1;
                    return true;
                case Coroutine other:
                    if (other.m_Done || ReferenceEquals(other, co)) break;
                    co.m_Wait = Coroutine.Wait.OtherCoroutine;
                    co.m_WaitingFor = other;
                    other.m_Waiters.Add(co);
                    return true;
                case AsyncOperation operation:
                    if (operation.isDone) break;
                    co.m_Wait = Coroutine.Wait.Operation;
                    co.m_Operation = operation;
                    return true;
                case IEnumerator nested:
                    co.m_Stack.Push(nested);
                    break;
                default:
                    return true;
            }
            co.m_Wait = Coroutine.Wait.None;
            return false;
        }

        /// <summary>Resumes the coroutines whose wait of that phase is over (the next-frame phase also serves seconds and operations).</summary>
        private static void ResumeCoroutines(Coroutine.Wait phase)
        {
            if (s_Coroutines.Count == 0) return;
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done || co.m_Running) continue;
                if (!OwnerCanRun(co))
                {
                    Finish(co);
                    continue;
                }
                bool due;
                switch (co.m_Wait)
                {
                    case Coroutine.Wait.NextFrame:
                        due = phase == Coroutine.Wait.NextFrame && Time.frameCount >= co.m_ResumeFrame;
                        break;
                    case Coroutine.Wait.Seconds:
                        due = phase == Coroutine.Wait.NextFrame && Time.frameCount >= co.m_ResumeFrame && Time.time >= co.m_ResumeTime;
                        break;
                    case Coroutine.Wait.Operation:
                        due = phase == Coroutine.Wait.NextFrame && co.m_Operation.isDone;
                        break;
                    case Coroutine.Wait.FixedUpdate:
                        due = phase == Coroutine.Wait.FixedUpdate && s_FixedStep >= co.m_ResumeFixedStep;
                        break;
                    case Coroutine.Wait.EndOfFrame:
                        due = phase == Coroutine.Wait.EndOfFrame && Time.frameCount >= co.m_ResumeFrame;
                        break;
                    default:
                        due = false;
                        break;
                }
                if (!due) continue;
                co.m_Wait = Coroutine.Wait.None;
                co.m_Operation = null;
                Step(co);
            }
        }

        // ---------------------------------------------------------------- destroys

        /// <summary>Destroys obj at the end of the current frame.</summary>
        internal static void QueueDestroy(Object obj)
        {
            if (obj.m_DestroyQueued) return;
            obj.m_DestroyQueued = true;
            s_DestroyQueue.Add(obj);
        }

        /// <summary>Destroys what was queued, including what OnDestroy methods queue meanwhile.</summary>
        private static void RunDestroys()
        {
            while (s_DestroyQueue.Count > 0)
            {
                Object[] queued = s_DestroyQueue.ToArray();
                s_DestroyQueue.Clear();
                foreach (Object obj in queued)
                {
                    obj.m_DestroyQueued = false;
                    Object.DestroyNow(obj);
                }
            }
        }
    }
}
