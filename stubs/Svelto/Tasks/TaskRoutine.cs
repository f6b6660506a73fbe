// Stand-in for the Svelto framework (Svelto.Tasks): a reusable task routine. Written from the calls in src/.
using System;
using System.Collections;

namespace Svelto.Tasks
{
    /// <summary>
    /// Holds an enumerator (or a provider making a fresh one for each start) and a scheduler
    /// (the coroutine scheduler unless set). Start runs it from the beginning (stopping a run still
    /// going), Stop ends it (calling the onStop given to Start), Pause holds it.
    /// An exception thrown by the routine ends it and goes to onFail (wrapped in a
    /// PausableTaskException) when one was given, else to the error console.
    /// </summary>
    public sealed class TaskRoutine : ITaskRoutine
    {
        IRunner _runner;
        Func<IEnumerator> _provider;
        IEnumerator _enumerator;
        bool _enumeratorUsed;
        Run _run;

        public ITaskRoutine SetEnumeratorProvider(Func<IEnumerator> enumeratorProvider)
        {
            _provider = enumeratorProvider;
            _enumerator = null;
            return this;
        }

        public ITaskRoutine SetEnumerator(IEnumerator enumerator)
        {
            _enumerator = enumerator;
            _enumeratorUsed = false;
            _provider = null;
            return this;
        }

        public ITaskRoutine SetScheduler(IRunner runner)
        {
            _runner = runner;
            return this;
        }

        public bool isRunning { get { return _run != null && _run.finished == false; } }

        public bool isPaused { get; private set; }

        public IEnumerator Start(Action<PausableTaskException> onFail = null, Action onStop = null)
        {
            if (_run != null && _run.finished == false) _run.Abandon();

            IEnumerator enumerator = NextEnumerator();
            isPaused = false;
            _run = new Run(this, enumerator, onFail, onStop);
            (_runner ?? StandardSchedulers.coroutineScheduler).StartCoroutine(_run);
            return _run.WaitForEnd();
        }

        public void Stop()
        {
            if (_run != null && _run.finished == false) _run.Stop();
        }

        public void Pause()
        {
            isPaused = true;
        }

        IEnumerator NextEnumerator()
        {
            if (_provider != null) return _provider();
            if (_enumerator == null) throw new InvalidOperationException("the task routine has no enumerator set");
            if (_enumeratorUsed)
            {
                try { _enumerator.Reset(); }
                catch (NotSupportedException) { }
            }
            _enumeratorUsed = true;
            return _enumerator;
        }

        /// <summary>One run of the routine, as stepped by the scheduler.</summary>
        sealed class Run : IEnumerator
        {
            readonly TaskRoutine _owner;
            readonly TaskStepper _stepper;
            readonly Action<PausableTaskException> _onFail;
            readonly Action _onStop;
            bool _abandoned;

            public bool finished;

            public Run(TaskRoutine owner, IEnumerator enumerator, Action<PausableTaskException> onFail, Action onStop)
            {
                _owner = owner;
                _stepper = new TaskStepper(enumerator);
                _onFail = onFail;
                _onStop = onStop;
            }

            public object Current { get { return _stepper.Current; } }

            public bool MoveNext()
            {
                if (finished || _abandoned) return false;
                if (_owner.isPaused) return true;

                try
                {
                    if (_stepper.MoveNext()) return true;
                }
                catch (Exception e)
                {
                    finished = true;
                    if (_onFail != null) _onFail(new PausableTaskException(e));
                    else Console.Error.WriteLine("[TaskRoutine] task failed: " + e);
                    return false;
                }

                finished = true;
                return false;
            }

            public void Reset()
            {
            }

            public void Stop()
            {
                finished = true;
                if (_onStop != null) _onStop();
            }

            public void Abandon()
            {
                _abandoned = true;
                finished = true;
            }

            public IEnumerator WaitForEnd()
            {
                while (finished == false) yield return null;
            }
        }
    }
}
