// Stand-in for the Svelto framework (Svelto.Tasks): running a task through an extension call. Written from the calls in src/.
using System.Collections;

namespace Svelto.Tasks
{
    public static class TaskRunnerExtensions
    {
        /// <summary>Runs the task on the task runner's default scheduler.</summary>
        public static IEnumerator Run(this IEnumerator task)
        {
            return TaskRunner.Instance.Run(task);
        }
    }
}
