using Svelto.ECS;
namespace EventSystem.GUI.Entities
{
	/// <summary>
	/// Builds the view of the event screen's game objects.
	/// </summary>
	class EventSystemUIGameObjectsEntityDescriptor : GenericEntityDescriptor<EventSystemUIGameObjectsEntityView>
	{
	}
}
