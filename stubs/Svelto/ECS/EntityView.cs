// Stand-in for the Svelto framework (Svelto.ECS): the base of entity views. Written from the calls in src/.
namespace Svelto.ECS
{
    /// <summary>
    /// An entity view: a class whose public interface-typed fields the entity factory binds to the
    /// entity's implementors. ID is the id of the entity it was built for.
    /// </summary>
    public class EntityView
    {
        public int ID { get; set; }
    }
}
