/*
 * Loads weapon stats through a service request once dependencies are injected and keeps the
 * answered table. It then copies the visibility durations from the T5 ghost module's stats into
 * each ghost module view as that view is added.
 */
using System.Collections.Generic;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.ServiceLayer;

internal sealed class WeaponStatsEngine : SingleEntityViewEngine<GhostModuleView>, IInitialize
{
	private IDictionary<int, WeaponStatsData> _weaponStats;

	[Inject]
	internal IServiceRequestFactory RequestFactory { private get; set; }

	void IInitialize.OnDependenciesInjected()
	{
		IWeaponStatsRequest request = RequestFactory.Create<IWeaponStatsRequest>();
		request.SetAnswer(new ServiceAnswer<IDictionary<int, WeaponStatsData>>(OnWeaponStatsLoaded)).Execute();
	}

	protected override void Add(GhostModuleView obj)
	{
		int cubeId = CubeTypeUtility.GetCubeId(ItemCategory.GhostModule, ItemSize.T5);
		// Requires the stats answer to have arrived before the first view is added; an absent cube
		// id throws KeyNotFoundException.
		WeaponStatsData stats = _weaponStats[cubeId];
		ApplyVisibilityDurations(obj, stats);
	}

	protected override void Remove(GhostModuleView obj)
	{
	}

	private void ApplyVisibilityDurations(GhostModuleView view, WeaponStatsData stats)
	{
		view.visibilityComponent.toInvisibleDuration = stats.toInvisibleDuration;
		view.visibilityComponent.toVisibleDuration = stats.toVisibleDuration;
	}

	private void OnWeaponStatsLoaded(IDictionary<int, WeaponStatsData> weaponStats)
	{
		_weaponStats = weaponStats;
	}
}
