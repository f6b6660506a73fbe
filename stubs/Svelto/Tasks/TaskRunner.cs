// Stand-in for the Svelto framework (Svelto.Tasks): the task runner. Written from the calls in src/.
using System;
using System.Collections;

namespace Svelto.Tasks
{
    /// <summary>
    /// Runs IEnumerator tasks on a scheduler; Run uses the coroutine scheduler (first step at once,
    /// then once a frame from the engine's frame loop). The returned IEnumerator ends when the task
    /// has ended, so it can be yielded to wait for it.
    /// </summary>
    public sealed class TaskRunner
    {
        static TaskRunner _instance;

        public static TaskRunner Instance
        {
            get { return _instance ?? (_instance = new TaskRunner()); }
        }

        public ITaskRoutine AllocateNewTaskRoutine()
        {
            return new TaskRoutine();
        }

        public IEnumerator Run(IEnumerator task)
        {
            return RunOnSchedule(StandardSchedulers.coroutineScheduler, task);
        }

        public IEnumerator Run(Func<IEnumerator> taskProvider)
        {
            return Run(taskProvider());
        }

        public IEnumerator RunOnSchedule(IRunner runner, IEnumerator task)
        {
            return new TaskRoutine().SetScheduler(runner).SetEnumerator(task).Start();
        }

        public void StopAndCleanupAllDefaultSchedulerTasks()
        {
            StandardSchedulers.StopSchedulers();
        }
    }
}
