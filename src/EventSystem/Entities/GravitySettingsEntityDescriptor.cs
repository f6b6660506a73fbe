using Svelto.ECS;
namespace EventSystem.Entities
{
	/// <summary>
	/// Builds the view of the map's gravity settings.
	/// </summary>
	class GravitySettingsEntityDescriptor : GenericEntityDescriptor<GravitySettingsEntityView>
	{
	}
}
