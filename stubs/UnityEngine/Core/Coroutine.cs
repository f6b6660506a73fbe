// Stand-in for the game engine's API (UnityEngine): a running coroutine. Written from the calls in src/.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A coroutine started by a MonoBehaviour: a stack of enumerators (nested IEnumerators run inside
    /// it) and what it waits for. Yielding a Coroutine waits until that one has finished.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait
        {
            None,
            NextFrame,
            Seconds,
            FixedUpdate,
            EndOfFrame,
            OtherCoroutine,
            Operation
        }

        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Root;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal readonly List<Coroutine> m_Waiters = new List<Coroutine>();
        internal bool m_Done;
        internal bool m_Running;
        internal Wait m_Wait;
        internal int m_ResumeFrame;
        internal float m_ResumeTime;
        internal long m_ResumeFixedStep;
        internal Coroutine m_WaitingFor;
        internal AsyncOperation m_Operation;

        internal Coroutine(MonoBehaviour owner, IEnumerator root)
        {
            m_Owner = owner;
            m_Root = root;
            m_Stack.Push(root);
        }
    }
}
