using Svelto.ECS;
namespace EventSystem.Entities
{
	/// <summary>
	/// The entity view of the map's gravity settings; its engines read none of its components.
	/// </summary>
	class GravitySettingsEntityView : EntityView
	{
	}
}
