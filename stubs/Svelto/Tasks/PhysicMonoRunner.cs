// Stand-in for the Svelto framework (Svelto.Tasks): the scheduler stepped in FixedUpdate. Written from the calls in src/.
namespace Svelto.Tasks
{
    /// <summary>Steps its tasks in the engine's FixedUpdate.</summary>
    public class PhysicMonoRunner : MonoRunner
    {
        public PhysicMonoRunner(string name) : base(name, RunnerPhase.FixedUpdate, false) { }
    }
}
