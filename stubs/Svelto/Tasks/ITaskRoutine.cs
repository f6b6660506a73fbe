// Stand-in for the Svelto framework (Svelto.Tasks): a reusable, restartable task routine. Written from the calls in src/.
using System;
using System.Collections;

namespace Svelto.Tasks
{
    public interface ITaskRoutine
    {
        ITaskRoutine SetEnumeratorProvider(Func<IEnumerator> enumeratorProvider);
        ITaskRoutine SetEnumerator(IEnumerator enumerator);
        ITaskRoutine SetScheduler(IRunner runner);

        /// <summary>Starts (or restarts from the beginning) the routine on its scheduler.
        /// onFail receives an exception thrown by the routine (wrapped); onStop runs when the routine is stopped.</summary>
        IEnumerator Start(Action<PausableTaskException> onFail = null, Action onStop = null);
        void Stop();
        void Pause();

        bool isRunning { get; }
    }
}
