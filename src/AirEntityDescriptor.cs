/*
 * Describes an entity built from a single AirEntityView, with one static builder array shared by
 * every instance.
 */
using Svelto.ECS;

internal sealed class AirEntityDescriptor : EntityDescriptor
{
	private static readonly IEntityViewBuilder[] entityViewBuilders;

	static AirEntityDescriptor()
	{
		entityViewBuilders = new IEntityViewBuilder[1]
		{
			new EntityViewBuilder<AirEntityView>()
		};
	}

	public AirEntityDescriptor()
		: base(entityViewBuilders)
	{
	}
}
