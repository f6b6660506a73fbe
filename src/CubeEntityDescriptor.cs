/*
 * Entity descriptor whose entities are built from CubeEntityView through the generic descriptor
 * base.
 */
using Svelto.ECS;

internal sealed class CubeEntityDescriptor : GenericEntityDescriptor<CubeEntityView>
{
}
