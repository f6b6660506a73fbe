// Stand-in for the Svelto framework (Svelto.Tasks): the hidden MonoBehaviour through which the engine's frame loop steps a scheduler. Written from the calls in src/.
namespace Svelto.Tasks
{
    /// <summary>Lives on a hidden GameObject; the engine calls its Update/LateUpdate/FixedUpdate each frame.</summary>
    public sealed class RunnerBehaviour : UnityEngine.MonoBehaviour
    {
        MonoRunner _runner;
        RunnerPhase _phase;

        internal void Bind(MonoRunner runner, RunnerPhase phase)
        {
            _runner = runner;
            _phase = phase;
        }

        void Update()
        {
            if (_runner != null && _phase == RunnerPhase.Update) _runner.Step();
        }

        void LateUpdate()
        {
            if (_runner != null && _phase == RunnerPhase.LateUpdate) _runner.Step();
        }

        void FixedUpdate()
        {
            if (_runner != null && _phase == RunnerPhase.FixedUpdate) _runner.Step();
        }
    }
}
