/*
 * Sets the spot range of each added SpotRangeEntityView from the map's visibility level. Add
 * starts a coroutine per entity and returns at once. The coroutine waits until a ProjectileDamage
 * view exists in the entity views database and, unless default visibility is ignored, until its
 * visibility state is no longer the default. It then copies the good, poor or very poor range from
 * that view's settings into the entity's spotter component. The database arrives through the
 * entityViewsDB setter and must be set before any Add runs the coroutine.
 */
using System;
using System.Collections;
using EventSystem.DataStructures;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Tasks;

internal sealed class MapVisibilitySpotRangeEngine : SingleEntityViewEngine<SpotRangeEntityView>, IQueryingEntityViewEngine
{
    IEntityViewsDB _entityViewBuilder;
    /// <summary>
    /// When true, the coroutine skips the wait on isDefaultVisibility and uses the visibility read
    /// on first lookup.
    /// </summary>
    readonly bool _ignoreDefaultVisibility;

    public MapVisibilitySpotRangeEngine(bool ignoreDefaultVisibility = false)
    {
        _ignoreDefaultVisibility = ignoreDefaultVisibility;
    }

    IEntityViewsDB GetEntityViewsDB()
    {
        return _entityViewBuilder;
    }

    public IEntityViewsDB entityViewsDB { set { _entityViewBuilder = value; } }

    public void Ready() { }

    protected override void Add(SpotRangeEntityView entityView)
    {
        // The wait can last several steps, so it runs as a task and only the entity ID is carried
        // into it.
        TaskRunnerExtensions.Run(waitToTakeNextStepUntilEnvironmentVisibilityIsReady(entityView.ID));
    }

    protected override void Remove(SpotRangeEntityView entityView) { }
    
    IEnumerator waitToTakeNextStepUntilEnvironmentVisibilityIsReady(int entityId)
    {
        FasterReadOnlyList<ProjectileDamage> configViews;

        // Polls once per task step until at least one ProjectileDamage view exists; only the first
        // one found is used.
        do
        {
            configViews = GetEntityViewsDB().QueryEntityViews<ProjectileDamage>();
            if (configViews.Count == 0)
                yield return null;

        } while (configViews.Count == 0);

        var environmentVisibilityComponent = configViews[0];
        var visibilityState = environmentVisibilityComponent.visibilityState;
        var visibility = visibilityState.mapVisibility.value;
        // With the flag false, this loop yields each step while the state is still default and
        // re-reads mapVisibility once it changes.
        while (!_ignoreDefaultVisibility)
        {
            if (visibilityState.isDefaultVisibility)
                yield return null;
            else
            {
                visibility = visibilityState.mapVisibility.value;
                break;
            }
        }

        var spotRangeSettings = environmentVisibilityComponent.spotRangeSettings;
        // The view is fetched again by ID after the waits rather than reusing the one passed to
        // Add.
        var entityView = GetEntityViewsDB().QueryEntityView<SpotRangeEntityView>(entityId);
        switch (visibility)
        {
            case MapVisibility.Good:
                entityView.spotterComponent.spotRange = spotRangeSettings.goodVisibilitySpotRange;
                break;
            case MapVisibility.Poor:
                entityView.spotterComponent.spotRange = spotRangeSettings.poorVisibilitySpotRange;
                break;
            case MapVisibility.VeryPoor:
                entityView.spotterComponent.spotRange = spotRangeSettings.veryPoorVisibilitySpotRange;
                break;
            default:
                // Any MapVisibility value other than the three handled here throws.
                throw new ArgumentOutOfRangeException();
        }
    }
}
