// Stand-in for the Svelto framework (Svelto.Tasks): steps a task and the tasks it yields. Written from the calls in src/.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Svelto.Tasks
{
    /// <summary>
    /// Runs an IEnumerator one step at a time with nesting: when a step yields another IEnumerator it
    /// is run to its end before the yielding one goes on; a yielded ITask is executed and waited for
    /// until isDone; a yielded IAbstractTask is waited for; a yielded Break.It ends the task and every
    /// task it is nested in. Current is the last plain value yielded
    /// (null, an engine yield instruction, any other object).
    /// </summary>
    public sealed class TaskStepper : IEnumerator
    {
        const int MaxInnerStepsPerMoveNext = 10000;

        readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        readonly IEnumerator _root;
        object _current;

        public TaskStepper(IEnumerator root)
        {
            _root = root;
            if (root != null) _stack.Push(root);
        }

        public object Current { get { return _current; } }

        public bool isDone { get { return _stack.Count == 0; } }

        public bool MoveNext()
        {
            int guard = 0;
            while (_stack.Count > 0)
            {
                if (++guard > MaxInnerStepsPerMoveNext)
                {
                    // a loop of tasks ending at once: give the frame back
                    _current = null;
                    return true;
                }

                IEnumerator top = _stack.Peek();
                if (top.MoveNext())
                {
                    object yielded = top.Current;
                    if (yielded == Break.It)
                    {
                        _stack.Clear();
                        break;
                    }

                    IEnumerator nested = AsEnumerator(yielded);
                    if (nested != null && nested != top && !_stack.Contains(nested))
                    {
                        _stack.Push(nested);
                        continue;
                    }

                    _current = yielded;
                    return true;
                }

                _stack.Pop();
            }

            _current = null;
            return false;
        }

        public void Reset()
        {
            _stack.Clear();
            if (_root != null)
            {
                _root.Reset();
                _stack.Push(_root);
            }
            _current = null;
        }

        /// <summary>What a yielded value runs as, or null if it is a plain value.</summary>
        public static IEnumerator AsEnumerator(object yielded)
        {
            if (yielded == null) return null;
            IEnumerator enumerator = yielded as IEnumerator;
            if (enumerator != null) return enumerator;
            ITask task = yielded as ITask;
            if (task != null) return new TaskWrapper(task);
            IAbstractTask abstractTask = yielded as IAbstractTask;
            if (abstractTask != null) return WaitUntilDone(abstractTask);
            return null;
        }

        static IEnumerator WaitUntilDone(IAbstractTask task)
        {
            while (task.isDone == false) yield return null;
        }
    }
}
