// Stand-in for the Svelto framework (Svelto.ECS): an object in the scene that says which descriptor its GameObject's entity has. Written from the calls in src/.
namespace Svelto.ECS
{
    public interface IEntityDescriptorHolder
    {
        IEntityDescriptorInfo RetrieveDescriptor();
    }
}
