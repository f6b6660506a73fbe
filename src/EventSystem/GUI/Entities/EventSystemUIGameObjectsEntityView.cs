using Svelto.ECS;
namespace EventSystem.GUI.Entities
{
	/// <summary>
	/// The entity view of the event screen's game objects; its engines read none of its components.
	/// </summary>
	class EventSystemUIGameObjectsEntityView : EntityView
	{
	}
}
