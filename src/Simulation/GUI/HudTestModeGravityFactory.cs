/*
 * Builds the test-mode gravity HUD by instantiating a prefab through the game object factory,
 * taking its TestModeGravityHudImplementor and registering an entity with that component as the
 * only implementor.
 */
using Svelto.ECS;
using Svelto.Factories;
using UnityEngine;

namespace Simulation.GUI
{
	public class HudTestModeGravityFactory
	{
		private readonly IGameObjectFactory _gameObjectFactory;

		private readonly IEntityFactory _entityFactory;

		public HudTestModeGravityFactory(IGameObjectFactory gameObjectFactory, IEntityFactory entityFactory)
		{
			_gameObjectFactory = gameObjectFactory;
			_entityFactory = entityFactory;
		}

		public void Build()
		{
			// The prefab name is looked up through StringLookup by a numeric key.
			GameObject gameObject = _gameObjectFactory.Build(StringLookup.GetString(115392243));
			TestModeGravityHudImplementor component = gameObject.GetComponent<TestModeGravityHudImplementor>();
			// The GameObject's instance ID serves as the entity ID, so each built HUD gets its own
			// entity.
			int instanceID = gameObject.GetInstanceID();
			object[] implementors = new object[1] { component };
			_entityFactory.BuildEntity<TestModeGravityHudDescriptor>(instanceID, implementors);
		}
	}
}
