/*
 * Builds the test mode gravity HUD. It creates the GameObject named TestModeGravityHud through the
 * game object factory, takes its TestModeGravityHudImplementor, and builds a
 * TestModeGravityHudEntityDescriptor entity keyed by the GameObject's instance ID with that
 * implementor.
 */
using UnityEngine;
using Svelto.Factories;
using Svelto.ECS;
using Game.GUI.EventSystem.Implementors;
namespace EventSystem.GUI
{
	public class HudTestModeGravityFactory
	{
		readonly IGameObjectFactory _gameObjectFactory;
		readonly IEntityFactory _entityFactory;

		public HudTestModeGravityFactory(IGameObjectFactory gameObjectFactory, IEntityFactory entityFactory)
		{
			_gameObjectFactory = gameObjectFactory;
			_entityFactory = entityFactory;
		}

		public void Build()
		{
			GameObject gameObject = _gameObjectFactory.Build("TestModeGravityHud");
			var gravitySelectorHudImplementor =
				gameObject.GetComponent<TestModeGravityHudImplementor>();
			
			var gameObjectInstanceId = gameObject.GetInstanceID();
			_entityFactory.BuildEntity<TestModeGravityHudEntityDescriptor>(
					gameObjectInstanceId,
					new object[] { gravitySelectorHudImplementor });
		}
	}
}
