/*
 * Keeps the entity builder passed to its constructor and does nothing when notified that the
 * framework is destroyed.
 */
using Svelto.Context;
using Svelto.ECS;

namespace Simulation.Combat
{
	internal sealed class ProjectileEngine2 : IEngine, IWaitForFrameworkDestruction
	{
		readonly EntityBuilder _entityBuilder;

		public ProjectileEngine2(EntityBuilder entityBuilder)
		{
			_entityBuilder = entityBuilder;
		}

		public void OnFrameworkDestroyed()
		{
		}
	}
}
