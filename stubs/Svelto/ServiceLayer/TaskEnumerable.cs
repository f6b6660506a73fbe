// Stand-in for the Svelto framework (service layer, global namespace as src/ names it next to TaskService): runs a request task with one retry. Written from the calls in src/.
using System;
using System.Collections;
using Svelto.ServiceLayer;
using Svelto.Tasks;

/// <summary>
/// Enumerating it executes the task and steps (one yield a frame) until it is done. If the task
/// is a request task that failed, onRetry is called and the task is executed once more; if that
/// attempt fails too the enumerable gives up and calls onGiveUp. A task that does not report
/// success (a plain ITask) is run once.
/// </summary>
public class TaskEnumerable : IEnumerable
{
    const int Attempts = 2;

    readonly ITask _task;
    readonly Action _onRetry;
    readonly Action _onGiveUp;

    public TaskEnumerable(ITask task, Action onRetry, Action onGiveUp)
    {
        if (task == null) throw new ArgumentNullException("task");
        _task = task;
        _onRetry = onRetry;
        _onGiveUp = onGiveUp;
    }

    public IEnumerator GetEnumerator()
    {
        var serviceTask = _task as IServiceTask;
        for (int attempt = 1; ; attempt++)
        {
            _task.Execute();
            while (!_task.isDone)
                yield return null;

            if (serviceTask == null || serviceTask.succeeded)
                yield break;

            if (attempt >= Attempts)
            {
                if (_onGiveUp != null) _onGiveUp();
                yield break;
            }

            if (_onRetry != null) _onRetry();
        }
    }
}
