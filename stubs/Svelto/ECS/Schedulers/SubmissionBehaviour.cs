// Stand-in for the Svelto framework (Svelto.ECS.Schedulers.Unity): the hidden MonoBehaviour that drives entity submission from the engine's frame loop. Written from the calls in src/.
namespace Svelto.ECS.Schedulers.Unity
{
    /// <summary>The hidden MonoBehaviour through which the engine's frame loop drives the submission.</summary>
    public sealed class SubmissionBehaviour : UnityEngine.MonoBehaviour
    {
        internal UnitySumbmissionEntityViewScheduler scheduler;

        void LateUpdate()
        {
            if (scheduler != null) scheduler.SubmitNow();
        }
    }
}
