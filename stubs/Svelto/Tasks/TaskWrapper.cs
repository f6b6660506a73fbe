// Stand-in for the Svelto framework (Svelto.Tasks): runs an ITask as an IEnumerator. Written from the calls in src/.
using System.Collections;

namespace Svelto.Tasks
{
    /// <summary>Runs an ITask as an IEnumerator: Execute on the first step, then one step a frame until isDone.</summary>
    public sealed class TaskWrapper : IEnumerator
    {
        readonly ITask _task;
        bool _started;

        public TaskWrapper(ITask task)
        {
            _task = task;
        }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            if (_started == false)
            {
                _started = true;
                _task.Execute();
            }

            return _task.isDone == false;
        }

        public void Reset()
        {
            _started = false;
        }
    }
}
