/*
 * Entity descriptor holder that exposes ProjectileEntityDescriptor.
 */
using Svelto.ECS;

namespace Simulation.GraphicsSettings.Entities
{
    class MapSettingsEntityDescriptorHolder : GenericEntityDescriptorHolder<ProjectileEntityDescriptor>
    {
    }
}
