using System.Collections;
using Svelto.Tasks;

/// <summary>
/// Runs an enumerator on the framework's task runner.
/// </summary>
internal static class TaskRunnerExtensions
{
    public static void Run(IEnumerator task)
    {
        TaskRunner.Instance.Run(task);
    }
}
