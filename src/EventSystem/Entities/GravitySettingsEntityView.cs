using Svelto.ECS;
namespace EventSystem.Entities
{
	/// <summary>
	/// The map's settings, which carry its gravity.
	/// </summary>
	class GravitySettingsEntityView : EntityView
	{
		public IMapSettings mapSettings;
	}
}
