/*
 * An entity descriptor that passes an empty array of entity view builders to its base.
 */
using Svelto.ECS;

internal sealed class gdg : EntityDescriptor
{
    public gdg() : base(new IEntityViewBuilder[0])
    {
    }
}
