/*
 * Scene holder that builds the gravity settings entity descriptor.
 */
using Svelto.ECS;
namespace EventSystem.Entities
{
	class GeneralGravitySettingsEntityDescriptorHolder :
		GenericEntityDescriptorHolder<GravitySettingsEntityDescriptor>
    {
		//intentionally empty
	}
}
