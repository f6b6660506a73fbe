using Svelto.ECS;
namespace EventSystem.Entities
{
	/// <summary>
	/// The entity view of the event match's data; its engines read none of its components.
	/// </summary>
	class EventSystemMatchDataEntityView : EntityView
	{
	}
}
