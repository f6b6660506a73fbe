// Stand-in for the Svelto framework (Svelto.ECS.Schedulers): decides when built entities are submitted. Written from the calls in src/.
using System;

namespace Svelto.ECS.Schedulers
{
    /// <summary>The root hands its submit action to the scheduler, which calls it when it is time.</summary>
    public abstract class EntitySubmissionScheduler
    {
        public abstract void Schedule(Action submitEntityViews);
    }
}
