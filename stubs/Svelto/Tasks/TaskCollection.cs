// Stand-in for the Svelto framework (Svelto.Tasks): the base of the task collections. Written from the calls in src/.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Svelto.Tasks
{
    /// <summary>
    /// A list of tasks run as one IEnumerator (serially or in parallel by the subclasses); onComplete
    /// is raised once all of them have ended. Each task runs with nested IEnumerator/ITask support.
    /// </summary>
    public abstract class TaskCollection : IEnumerator
    {
        protected readonly List<IEnumerator> tasks;
        protected object current;

        protected TaskCollection() : this(4)
        {
        }

        protected TaskCollection(int initialSize)
        {
            tasks = new List<IEnumerator>(initialSize > 0 ? initialSize : 4);
        }

        public event Action onComplete;

        public bool isRunning { get; protected set; }

        public object Current { get { return current; } }

        public TaskCollection Add(IEnumerator enumerator)
        {
            if (enumerator == null) throw new ArgumentNullException("enumerator");
            tasks.Add(enumerator);
            OnTaskAdded(enumerator);
            return this;
        }

        public TaskCollection Add(ITask task)
        {
            if (task == null) throw new ArgumentNullException("task");
            return Add(new TaskWrapper(task));
        }

        public abstract bool MoveNext();

        public virtual void Reset()
        {
            foreach (var task in tasks)
            {
                try { task.Reset(); }
                catch (NotSupportedException) { }
            }
            current = null;
            isRunning = false;
        }

        public void Clear()
        {
            tasks.Clear();
            Reset();
        }

        protected virtual void OnTaskAdded(IEnumerator enumerator)
        {
        }

        protected void RaiseComplete()
        {
            isRunning = false;
            var handler = onComplete;
            if (handler != null) handler();
        }
    }
}
