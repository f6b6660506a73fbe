using Svelto.ECS;
namespace EventSystem.GUI.Entities
{
	/// <summary>
	/// The game objects of the event screen: the containers its engines show and hide.
	/// </summary>
	class EventSystemUIGameObjectsEntityView : EntityView
	{
		public IReferencedGameObjects referencedGameObjects;
	}
}
