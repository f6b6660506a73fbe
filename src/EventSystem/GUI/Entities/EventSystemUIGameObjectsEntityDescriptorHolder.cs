/*
 * Scene holder that builds the event system UI game objects entity descriptor.
 */
using Svelto.ECS;
namespace EventSystem.GUI.Entities
{
	class EventSystemUIGameObjectsEntityDescriptorHolder : GenericEntityDescriptorHolder<EventSystemUIGameObjectsEntityDescriptor>
	{
		//intentionally empty
	}
}
