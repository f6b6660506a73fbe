// Stand-in for the Svelto framework's extensions (Svelto.Ext.Svelto.ECS.Schedulers.Unity): the engine-driven entity submission scheduler. Written from the calls in src/.
namespace Svelto.Ext.Svelto.ECS.Schedulers.Unity
{
    /// <summary>Same as Svelto.ECS.Schedulers.Unity.UnitySumbmissionEntityViewScheduler: submits once a frame in LateUpdate.</summary>
    public class UnityEntitySubmissionScheduler : global::Svelto.ECS.Schedulers.Unity.UnitySumbmissionEntityViewScheduler
    {
    }
}
