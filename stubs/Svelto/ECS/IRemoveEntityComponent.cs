// Stand-in for the Svelto framework (Svelto.ECS): the implementor-side handle for removing an entity. Written from the calls in src/.
using System;

namespace Svelto.ECS
{
    /// <summary>An implementor of this gets, when its entity is built, the action that removes that entity.</summary>
    public interface IRemoveEntityComponent
    {
        Action removeEntity { get; set; }
    }
}
