/*
 * Scene holder that builds the event system match data entity descriptor.
 */
using Svelto.ECS;
namespace EventSystem.Entities
{
	class EventSystemMatchDataEntityDescriptorHolder : GenericEntityDescriptorHolder<EventSystemMatchDataEntityDescriptor>
	{
		//intentionally empty
	}
}
