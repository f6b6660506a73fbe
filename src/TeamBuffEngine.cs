/*
 * Rescales the cube counters of buffed teams whenever a buff snapshot arrives and dispatches the
 * team totals. The handler is registered once dependencies are injected and removed when the
 * framework is destroyed. It works on each active id that has a positive multiplier in the
 * snapshot. For that id it finds the owning team, rescales each counter's denominator, sums buffed
 * values and denominators, and dispatches one event.
 */
using Simulation.Hardware.Weapons;
using Simulation.TeamBuff;
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.IoC;
using UnityEngine;

sealed class TeamBuffEngine : IInitialize, IWaitForFrameworkDestruction
{
    [Inject]
    internal BuffAppliedObserver BuffObserver
    {
        private get;
        set;
    }

    [Inject]
    internal ColliderSet TargetTypeResolver
    {
        private get;
        set;
    }

    [Inject]
    internal EnvironmentSet CubeIdResolver
    {
        private get;
        set;
    }

    [Inject]
    internal IWeaponRegistry ActiveTeamQuery
    {
        private get;
        set;
    }

    [Inject]
    internal ConfigData BuffedCubesQuery
    {
        get;
        private set;
    }

    [Inject]
    internal IDispatchBuffEffective BuffDispatcher
    {
        get;
        private set;
    }

    [Inject]
    internal IPlayerIdentityMap TeamBuffDispatcher
    {
        get;
        private set;
    }

    void IInitialize.OnDependenciesInjected()
    {
        this.BuffObserver.AddAction(this.OnApplyAfterBuffApplication);
    }

    void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
    {
        this.BuffObserver.RemoveAction(this.OnApplyAfterBuffApplication);
    }

    void OnApplyAfterBuffApplication(ref BuffAppliedSnapshot ctx)
    {
        foreach (var sourceMechID in ActiveTeamQuery.GetActiveIds())
        {
            int sourceMechUserType = TargetTypeResolver.FindGroupKey(TargetType.Player, sourceMechID);
            // The snapshot array is indexed by the player's group key, not by the id itself.
            float multiplier = ctx.buffAppliedFromMech[sourceMechUserType];
            if (multiplier > 0)
            {
                int team = CubeIdResolver.GetOwnerId(TargetType.Player, sourceMechID);
                var dependency = BuffedCubesQuery.GetBuffedCubes(TargetType.Player, team);
                int trackingNumerator = 0;
                int trackingDenominator = 0;
                FasterList<BlockData> buffedCubeCounters = dependency.GetCounters();
                var counterStructs = buffedCubeCounters.ToArrayFast();
                for (int j = buffedCubeCounters.Count - 1; j >= 0; j--)
                {
                    // BlockData is a class, so changes made through the local variable stay in the
                    // array.
                    BlockData counters = counterStructs[j];
                    // A previous multiplier above 1 is divided back out before the new one is
                    // applied. A denominator of 10 with 1.5 becomes ceil(15)=15. A later
                    // multiplier of 2 first gives floor(15/1.5)=10 and then 20.
                    if (counters.oldMultiplier > 1)
                    {
                        counters.denominator = Mathf.FloorToInt(counters.denominator / counters.oldMultiplier);
                    }

                    counters.oldMultiplier =  multiplier;
                    counters.denominator = Mathf.CeilToInt(counters.denominator * multiplier);
                    trackingNumerator += counters.GetBuffedValue();
                    trackingDenominator += counters.denominator;
                }

                // The constructor takes the denominator total before the numerator total.
                PlayerCubesBuffedDependency ev = new PlayerCubesBuffedDependency(team,
                    trackingDenominator,  trackingNumerator, multiplier);
                BuffDispatcher.Dispatch(ref ev);
            }
        }
    }
}
