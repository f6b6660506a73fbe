// Stand-in for the Svelto framework (Svelto.Tasks): the scheduler stepped in Update. Written from the calls in src/.
namespace Svelto.Tasks
{
    /// <summary>Steps its tasks in the engine's Update.</summary>
    public class UpdateMonoRunner : MonoRunner
    {
        public UpdateMonoRunner(string name) : base(name, RunnerPhase.Update, false) { }
    }
}
