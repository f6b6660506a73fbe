// Stand-in for the Svelto framework (Svelto.Tasks): the coroutine-like scheduler. Written from the calls in src/.
namespace Svelto.Tasks
{
    /// <summary>Like an engine coroutine: a task runs its first step as soon as it is started, then once a frame.</summary>
    public class CoroutineMonoRunner : MonoRunner
    {
        public CoroutineMonoRunner(string name) : base(name, RunnerPhase.Update, true) { }
    }
}
