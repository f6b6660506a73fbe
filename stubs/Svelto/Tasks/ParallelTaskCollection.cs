// Stand-in for the Svelto framework (Svelto.Tasks): tasks run side by side. Written from the calls in src/.
using System.Collections.Generic;

namespace Svelto.Tasks
{
    /// <summary>Steps every unfinished task once per step; it ends when all of them have ended.</summary>
    public class ParallelTaskCollection : TaskCollection
    {
        readonly List<TaskStepper> _steppers = new List<TaskStepper>();

        public ParallelTaskCollection()
        {
        }

        public override bool MoveNext()
        {
            isRunning = true;
            while (_steppers.Count < tasks.Count) _steppers.Add(new TaskStepper(tasks[_steppers.Count]));

            bool anyRunning = false;
            for (int i = 0; i < _steppers.Count; i++)
            {
                var stepper = _steppers[i];
                if (stepper.isDone) continue;
                if (stepper.MoveNext()) anyRunning = true;
            }

            current = null;
            if (anyRunning) return true;

            _steppers.Clear();
            RaiseComplete();
            return false;
        }

        public override void Reset()
        {
            base.Reset();
            _steppers.Clear();
        }
    }
}
