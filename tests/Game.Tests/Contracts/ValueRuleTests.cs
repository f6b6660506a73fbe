using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using UnityEngine;
using Xunit;

public class ValueRuleTests
{
    [Fact]
    public void MovingAverageAveragesTheLastSamplesOverFullCapacity()
    {
        var average = new MovingAverage(4);
        average.AddSample(10f);
        average.AddSample(20f);
        Assert.False(average.IsFull());
        Assert.Equal(7.5f, average.Average());

        average.AddSample(30f);
        average.AddSample(40f);
        Assert.True(average.IsFull());
        Assert.Equal(25f, average.Average());

        average.AddSample(50f);
        Assert.True(average.IsFull());
        Assert.Equal(35f, average.Average());
    }

    [Fact]
    public void GameModeKeyComparesAllFieldsAndPacksThemIntoItsHash()
    {
        var ranked = new GameModeKey(GameModeType.Pit, isRanked: true);
        var lookup = new Dictionary<GameModeKey, string> { { ranked, "ranked pit" } };

        Assert.Equal("ranked pit", lookup[new GameModeKey(GameModeType.Pit, true, false)]);
        Assert.True(ranked != new GameModeKey(GameModeType.Pit));
        Assert.True(ranked != new GameModeKey(GameModeType.Pit, true, true));
        Assert.False(ranked.Equals(new GameModeKey(GameModeType.SuddenDeath, true)));
        Assert.False(ranked.Equals(null));
        Assert.False(ranked.Equals((int)GameModeType.Pit));
        Assert.Equal(new[] { 10, 14, 15 }, new[] { ranked.GetHashCode(), new GameModeKey(GameModeType.TestMode, true).GetHashCode(),
            new GameModeKey(GameModeType.TestMode, true, true).GetHashCode() });
    }

    [Fact]
    public void CharPairMatchesOnItsFirstCharacterOnly()
    {
        var pair = new CharPair('a', 'b');

        Assert.True(pair.Equals(new CharPair('a', 'z')));
        Assert.Equal(pair.GetHashCode(), new CharPair('a', 'z').GetHashCode());
        Assert.False(pair.Equals(new CharPair('b', 'b')));
        Assert.False(pair.Equals(null));
        Assert.False(pair.Equals('a'));
        Assert.True(pair.HasSameFirst(new CharPair('a', 'c')));
        Assert.False(pair.HasSameFirst(null));
    }

    [Theory]
    [InlineData(LegControllerMode.PlayerMachineLayer, (int)TargetType.Player)]
    [InlineData(LegControllerMode.EmptyMachineLayer, (int)TargetType.Player)]
    [InlineData(LegControllerMode.AIMachineLayer, (int)TargetType.Player)]
    [InlineData(LegControllerMode.FusionShieldLayer, (int)TargetType.FusionShield)]
    [InlineData(LegControllerMode.TeamBaseLayer, (int)TargetType.TeamBase)]
    [InlineData(LegControllerMode.EqualizerCrystalLayer, (int)TargetType.EqualizerCrystal)]
    [InlineData(LegControllerMode.ydo, (int)TargetType.Environment)]
    [InlineData(LegControllerMode.PlayerMachineLayer | LegControllerMode.FusionShieldLayer, (int)TargetType.Environment)]
    [InlineData(-1, (int)TargetType.Environment)]
    public void TargetTypeMapMapsHitFlagsAndFallsBackToEnvironment(int flags, int expected)
    {
        Assert.Equal((TargetType)expected, TargetTypeMap.GetTargetType(flags));
    }

    [Fact]
    public void TargetTypeMapCountsPlayersBasesAndCrystalsAsStaticTargets()
    {
        Assert.True(TargetTypeMap.IsStaticTarget(TargetType.Player));
        Assert.True(TargetTypeMap.IsStaticTarget(TargetType.TeamBase));
        Assert.True(TargetTypeMap.IsStaticTarget(TargetType.EqualizerCrystal));
        Assert.False(TargetTypeMap.IsStaticTarget(TargetType.FusionShield));
        Assert.False(TargetTypeMap.IsStaticTarget(TargetType.Environment));
        Assert.False(TargetTypeMap.IsStaticTarget(TargetType.CapturePoint));
    }

    [Fact]
    public void AssetDataShowsItsSizeInWholeKilobytes()
    {
        Assert.Equal("Asset: hull Size: 1", new AssetData { assetName = "hull", assetSize = 2047 }.ToString());
        Assert.Equal("Asset: hull Size: 0", new AssetData { assetName = "hull", assetSize = 1023 }.ToString());
    }

    [Fact]
    public void ColliderBufferResetEmptiesTheSameListsAndTakesTheNewOwner()
    {
        var buffer = new ColliderBuffer2();
        var colliders = buffer.GetColliders();
        var triggers = buffer.GetTriggers();
        colliders.Add(null);
        triggers.Add(null);
        Assert.Equal(-1, buffer.GetOwnerId());

        buffer.Reset(3);

        Assert.Same(colliders, buffer.GetColliders());
        Assert.Same(triggers, buffer.GetTriggers());
        Assert.Equal(0, colliders.Count + triggers.Count);
        Assert.Equal(3, buffer.GetOwnerId());
    }
}
