// Stand-in for the Svelto framework (Svelto.ECS.Hybrid): the mark of an implementor object. Written from the calls in src/.
namespace Svelto.ECS.Hybrid
{
    /// <summary>An object that implements entity view interfaces for an entity.</summary>
    public interface IImplementor
    {
    }
}
