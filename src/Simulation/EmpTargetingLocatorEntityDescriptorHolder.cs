/*
 * Holder tying this object to RemoteWeaponEntityDescriptor, with no members.
 */
using Svelto.ECS;

namespace Simulation
{
	internal sealed class EmpTargetingLocatorEntityDescriptorHolder : GenericEntityDescriptorHolder<RemoteWeaponEntityDescriptor>
	{
	}
}
