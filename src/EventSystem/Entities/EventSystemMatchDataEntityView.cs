using Svelto.ECS;
namespace EventSystem.Entities
{
	/// <summary>
	/// The event match's data: the map's visibility.
	/// </summary>
	class EventSystemMatchDataEntityView : EntityView
	{
		public IMapVisibilityState mapVisibility;
	}
}
