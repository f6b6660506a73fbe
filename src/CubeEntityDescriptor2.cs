/*
 * Descriptor whose entities carry only a CubeEntityView2 view.
 */
using Svelto.ECS;

internal sealed class CubeEntityDescriptor2 : GenericEntityDescriptor<CubeEntityView2>
{
}
