// Stand-in for the Svelto framework (Svelto.Tasks): the scheduler stepped in LateUpdate. Written from the calls in src/.
namespace Svelto.Tasks
{
    /// <summary>Steps its tasks in the engine's LateUpdate.</summary>
    public class LateMonoRunner : MonoRunner
    {
        public LateMonoRunner(string name) : base(name, RunnerPhase.LateUpdate, false) { }
    }
}
