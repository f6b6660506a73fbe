/*
 * An engine that only keeps the entity builder it is constructed with.
 */
using Svelto.ECS;

namespace Simulation.Combat
{
	internal sealed class DamageEngine : IEngine
	{
		readonly EntityBuilder _entityBuilder;

		public DamageEngine(EntityBuilder entityBuilder)
		{
			_entityBuilder = entityBuilder;
		}
	}
}
