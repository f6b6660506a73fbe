// Stand-in for the Svelto framework (Svelto.ECS): a MonoBehaviour giving its descriptor. Written from the calls in src/.
namespace Svelto.ECS
{
    /// <summary>
    /// Put on a GameObject, it gives the descriptor TDescriptor; whoever builds the entity passes the
    /// MonoBehaviours of that GameObject as the implementors.
    /// </summary>
    public class GenericEntityDescriptorHolder<TDescriptor> : UnityEngine.MonoBehaviour, IEntityDescriptorHolder
    {
        public IEntityDescriptorInfo RetrieveDescriptor()
        {
            return EntityDescriptorTemplate<TDescriptor>.Default;
        }
    }
}
