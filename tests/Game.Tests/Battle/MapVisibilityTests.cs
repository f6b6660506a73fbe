using EventSystem.DataStructures;
using Simulation.Hardware;
using Simulation.Hardware.Weapons;
using Simulation.Sight;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class MapVisibilityTests
{
    sealed class Map : SpotRangeSettings, IMapVisibilityState
    {
        public float goodVisibilitySpotRange { get; } = 300f;
        public float poorVisibilitySpotRange { get; } = 150f;
        public float veryPoorVisibilitySpotRange { get; } = 50f;
        public DispatchOnSet<MapVisibility> mapVisibility { get; } = new DispatchOnSet<MapVisibility>();
        public bool isDefaultVisibility { get; set; } = true;
    }

    sealed class Spotter : ISpotterComponent
    {
        public Vector3 spotPositionWorld { get; set; }
        public float spotRange { get; set; }
        public float innerSpotRange { get; }
    }

    [Fact]
    public void SpotRangeWaitsForTheMapsVisibilityAndTakesItsBand()
    {
        using BattleRoot battle = new BattleRoot(new MapVisibilitySpotRangeEngine());
        Spotter spotter = new Spotter();
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(SpotRangeEntityView)), spotter);
        BattleRoot.Run(2);
        Map map = new Map();
        map.mapVisibility.value = MapVisibility.VeryPoor;
        battle.Build<ProjectileEntityDescriptor>(2, map);
        BattleRoot.Run(2);
        Assert.Equal(0f, spotter.spotRange);

        map.mapVisibility.value = MapVisibility.Poor;
        map.isDefaultVisibility = false;
        BattleRoot.Run(1);
        Assert.Equal(150f, spotter.spotRange);
    }

    [Fact]
    public void IgnoringTheDefaultTakesTheFirstVisibilityReadForLaterSpotters()
    {
        using BattleRoot battle = new BattleRoot(new MapVisibilitySpotRangeEngine(ignoreDefaultVisibility: true));
        Map map = new Map();
        battle.Build<ProjectileEntityDescriptor>(2, map);
        Spotter spotter = new Spotter();
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(SpotRangeEntityView)), spotter);
        BattleRoot.Run(2);
        Assert.Equal(300f, spotter.spotRange);
    }
}
