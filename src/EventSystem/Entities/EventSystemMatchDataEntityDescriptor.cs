using Svelto.ECS;
namespace EventSystem.Entities
{
	/// <summary>
	/// Builds the view of the event match's data.
	/// </summary>
	class EventSystemMatchDataEntityDescriptor : GenericEntityDescriptor<EventSystemMatchDataEntityView>
	{
	}
}
