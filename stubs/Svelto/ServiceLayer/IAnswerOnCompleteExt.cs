// Stand-in for the Svelto framework (Svelto.ServiceLayer): turns answerable requests into tasks. Written from the calls in src/.
namespace Svelto.ServiceLayer
{
    public static class IAnswerOnCompleteExt
    {
        /// <summary>Wraps the request in a TaskService&lt;T&gt; (not yet executed).</summary>
        public static TaskService<T> AsTask<T>(this IAnswerOnComplete<T> request)
        {
            return new TaskService<T>(request);
        }

        /// <summary>Wraps the request in a TaskService (not yet executed).</summary>
        public static TaskService AsTask(this IAnswerOnComplete request)
        {
            return new TaskService(request);
        }
    }
}
