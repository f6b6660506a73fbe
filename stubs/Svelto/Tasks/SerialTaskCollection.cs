// Stand-in for the Svelto framework (Svelto.Tasks): tasks run one after another. Written from the calls in src/.
using System.Collections;

namespace Svelto.Tasks
{
    /// <summary>Runs its tasks in the order added, each to its end before the next starts.</summary>
    public class SerialTaskCollection : TaskCollection
    {
        int _index;
        TaskStepper _stepper;

        public SerialTaskCollection()
        {
        }

        public SerialTaskCollection(int initialSize) : base(initialSize)
        {
        }

        public override bool MoveNext()
        {
            isRunning = true;
            while (_index < tasks.Count)
            {
                if (_stepper == null) _stepper = new TaskStepper(tasks[_index]);
                if (_stepper.MoveNext())
                {
                    current = _stepper.Current;
                    return true;
                }

                _stepper = null;
                _index++;
            }

            current = null;
            _index = 0;
            RaiseComplete();
            return false;
        }

        public override void Reset()
        {
            base.Reset();
            _index = 0;
            _stepper = null;
        }
    }
}
