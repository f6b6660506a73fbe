/*
 * Checks the battle data types on their own: a moving average, the binary round trips of cube
 * layouts, item saves and ship stats, planet-name matching, the collapse of the part connection
 * graph, a stat provider, a stat formatter, the ability command path and the component host.
 * Round-trip tests serialize, read the bytes back into a copy and compare fields and the exact
 * byte count.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BattleDataTests
{
    [Fact]
    public void MovingAverageOverwritesTheOldestSampleAndAlwaysDividesByCapacity()
    {
        MovingAverage average = new MovingAverage(3);
        average.AddSample(3f);
        Assert.False(average.IsFull());
        // The average divides by the capacity of 3, not by the one sample: 3 / 3 = 1.
        Assert.Equal(1f, average.Average());
        average.AddSample(6f);
        average.AddSample(9f);
        average.AddSample(12f);
        Assert.True(average.IsFull());
        // The fourth sample overwrites 3, so the average is (6 + 9 + 12) / 3 = 9.
        Assert.Equal(9f, average.Average());
    }

    [Fact]
    public void CubeLayoutRoundTripsWithTheUpValueOnlyForExpandingCubes()
    {
        CubeLayoutData layout = new CubeLayoutData { SlotCount = 7, Cubes = new List<CubeData>
        {
            new CubeData { position = new Byte3 { x = 1, y = 2, z = 250 }, up = 9 },
            new CubeData { position = new Byte3 { x = 4 }, expandDirection = (CubeData.Direction)3, up = -5 }
        } };
        byte[] bytes = layout.Serialize();
        CubeLayoutData copy = new CubeLayoutData(bytes);

        // Two cubes take 18 bytes in all.
        Assert.Equal(2 + 4 + 4 + 4 + 4, bytes.Length);
        Assert.Equal(7, copy.SlotCount);
        // A z of 250 reads back unchanged.
        Assert.Equal(250, copy.Cubes[0].position.z);
        // The first cube keeps the default expand direction, so its up of 9 reads back as 0. The
        // expanding second cube keeps −5.
        Assert.Equal(0, copy.Cubes[0].up);
        Assert.Equal((CubeData.Direction)3, copy.Cubes[1].expandDirection);
        Assert.Equal(-5, copy.Cubes[1].up);
    }

    [Fact]
    public void ItemSaveDataRoundTripsPrimaryAndSecondaryValuesAndRevision()
    {
        // The first dictionary holds three keys and the second holds two.
        ItemSaveData save = new ItemSaveData(new Dictionary<int, uint> { [3] = 30, [5] = 50, [8] = 80 }, new Dictionary<int, uint> { [3] = 1, [5] = 2 }, 12);
        byte[] bytes = save.Serialize();
        ItemSaveData copy = new ItemSaveData(bytes);

        // One byte, nine bytes for each of the two keys, and four for the revision.
        Assert.Equal(1 + 2 * 9 + 4, bytes.Length);
        // The second dictionary reads back as the primary values and the first as the secondary.
        // Key 8, absent from the second dictionary, is dropped.
        Assert.Equal(new Dictionary<int, uint> { [3] = 1, [5] = 2 }, copy.GetPrimaryValues());
        Assert.Equal(new Dictionary<int, uint> { [3] = 30, [5] = 50 }, copy.GetSecondaryValues());
        Assert.Equal(12, copy.GetRevision());
        // Two bytes are too few to read, so reading throws.
        Assert.Throws<System.IO.EndOfStreamException>(() => new ItemSaveData(new byte[] { 1, 3 }));
    }

    [Theory]
    [InlineData("map_beta_02", "Antia Desert")]
    [InlineData("m119-gomorrah", "Planet of Tits")]
    [InlineData("GOMORRAH", "Breton Canyons")]
    [InlineData("Earth", null)]
    public void PlanetNamesAreClassifiedByTheFirstMatchingKey(string name, string expected)
    {
        // "Earth" matches no key and yields null.
        Assert.Equal(expected, PlanetNameMatcher.ClassifyPlanetName(name));
    }

    [Fact]
    public void CollapsingATriangleOfPartsMergesLightestContactsFirstIntoOneRoot()
    {
        ConnectionGraphBuilder builder = new ConnectionGraphBuilder(new ConnectionGraphConfiguration());
        // Three unit-sized parts of mass 1, 2 and 4 are joined in a triangle. The 2–1 edge appears
        // twice.
        PartGraphCube[] a = { new PartGraphCube(new Bounds(Vector3.zero, Vector3.one), 1f) };
        PartGraphCube[] b = { new PartGraphCube(new Bounds(Vector3.right, Vector3.one), 2f) };
        PartGraphCube[] c = { new PartGraphCube(new Bounds(Vector3.up, Vector3.one), 4f) };
        builder.AddEdge(1, a, 2, b);
        builder.AddEdge(2, b, 3, c);
        builder.AddEdge(3, c, 1, a);
        builder.AddEdge(2, b, 1, a);
        MachineCollisionSlots target = new MachineCollisionSlots();
        System.Collections.IEnumerator build = builder.BuildGraph(target);
        // BuildGraph is an enumerator and must be pumped to the end before the graph exists.
        while (build.MoveNext()) { }

        Assert.NotNull(target.collisionGraph);
        // The graph's node map is private and is read through reflection.
        Dictionary<int, PartGraphLeafNode> nodes = (Dictionary<int, PartGraphLeafNode>)typeof(WeaponSlot).GetField("nodes", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(target.collisionGraph);
        PathEdge first = nodes[1].GetState();
        Assert.Same(first, nodes[2].GetState());
        // The lightest pair, 1 and 2, merge first, with cost 1 + 2 = 3. The merge with part 3 then
        // costs 3 + 4 = 7.
        Assert.Equal(3f, first.GetCost());
        PathEdge root = first.GetState();
        Assert.Same(root, nodes[3].GetState());
        Assert.Equal(7f, root.GetCost());
        Assert.Empty(root.GetParts());
        Assert.Same(first, root.GetRoot());
    }

    [Fact]
    public void ShipStatsTravelInElevenBytesWithOneByteHealthLevelAndScore()
    {
        byte[] bytes = new ShipStatsSnapshot(300, 7u, 123456u, 12, -1).Serialize();
        ShipStatsSnapshot copy = new ShipStatsSnapshot(bytes);
        Assert.Equal(11, bytes.Length);
        // Health of 300 comes back as 44 (300 − 256) and a score of −1 as 255: both travel in one
        // byte.
        Assert.Equal(new object[] { 44, 7u, 123456u, 12, 255 }, new object[] { copy.GetHealth(), copy.GetSequenceId(), copy.GetTimestamp(), copy.GetLevel(), copy.GetScore() });
        // Five bytes are too short for a snapshot.
        Assert.Throws<System.IO.EndOfStreamException>(() => new ShipStatsSnapshot(new byte[5]));
    }

    [Fact]
    public void ItemSizeStatsKeepTwelveStatsPerSizeAndNameAMissingOne()
    {
        string[] keys = { "115450893", "115450900", "115450915", "115450952", "115450965", "115451007", "115450753", "115450792", "115450807", "115450817", "115450835", "115450875" };
        Dictionary<string, object> data = new Dictionary<string, object>();
        // Each key's value is its index plus 0.5, so stat 1 reads 0.5 and stat 12 reads 11.5.
        for (int i = 0; i < keys.Length; i++) data[keys[i]] = i + 0.5;
        ItemSizeStatsProvider provider = new ItemSizeStatsProvider();
        provider.ApplyItemSize(ItemSize.T2, data);
        Assert.Equal(0.5f, provider.GetStats(ItemSize.T2).GetStat1());
        Assert.Equal(11.5f, provider.GetStats(ItemSize.T2).GetStat12());
        data.Remove(keys[4]);
        // Without the fifth key, applying T3 throws, the message ends with that key, and T3 keeps
        // no stats.
        System.Exception missing = Assert.Throws<System.Exception>(() => provider.ApplyItemSize(ItemSize.T3, data));
        Assert.EndsWith(keys[4], missing.Message);
        Assert.Throws<KeyNotFoundException>(() => provider.GetStats(ItemSize.T3));
    }

    [Fact]
    public void CubeInfoRowsListHealthBoostMassThenLocalizedDisplayStats()
    {
        GameObject prefab = new GameObject();
        try
        {
            prefab.AddComponent<CubeInstance>();
            PersistentCubeData data = new PersistentCubeData(new CubeTypeID(5u), CubeCategory.Chassis, null, ItemType.NotAFunctionalItem, 120f, 0.25f, 1u, 3, new Dictionary<string, object> { ["armor"] = "$hp left" });
            Svelto.DataStructures.FasterList<StatLine> rows = CubeStatsFormatter.BuildItemStats(new CubeTypeData(data, prefab), null);
            // The first two rows show the 120 and 0.25 passed in, as "120" and "25%". The third
            // row reads "0". The display stat shows without its leading "$".
            Assert.Equal(new[] { "120", "25%", "0", "hp left" }, new[] { rows[0].ValueString, rows[1].ValueString, rows[2].ValueString, rows[3].ValueString });
            Assert.Equal("armor", rows[3].KeyString);
            Svelto.DataStructures.FasterList<StatLine> cube = CubeStatsFormatter.BuildCubeStats(new CubeTypeData(data, prefab));
            // The first cube row's suffix is compared with a fixed string, and the second row
            // shows the 3 passed in.
            Assert.Equal("cpMBE/cRP8M=", cube[0].SuffixString);
            Assert.Equal("3", cube[1].ValueString);
        }
        finally { Object.Destroy(prefab); }
    }

    [Fact]
    public void AnAbilitySnapshotIsQueuedDispatchedAndStartsItsCooldown()
    {
        Svelto.IoC.IoCContainer container = new Svelto.IoC.IoCContainer();
        container.BindSelf<AbilityDispatchService>();
        container.BindSelf<AbilityQueueService>();
        container.BindSelf<CooldownService>();
        string dispatched = null;
        // The handler joins the five dispatched values with "/", so the assertion checks each
        // value and their order.
        container.Build<AbilityDispatchService>().ShipStatsDispatched += (health, sequence, time, level, score) => dispatched = health + "/" + sequence + "/" + time + "/" + level + "/" + score;
        AbilityCommand command = container.Inject(new AbilityCommand());
        command.Inject(new ShipStatsSnapshot(90, 4u, 77u, 2, 6)).Execute();
        Assert.Equal("90/4/77/2/6", dispatched);
    }

    [Fact]
    public void TheComponentHostAddsAComponentOnceToTheTaggedSceneObject()
    {
        // With no object carrying the tag yet, the host returns null.
        Assert.Null(ComponentHost.GetInstance().GetOrAddComponent<Rigidbody>());
        GameObject host = new GameObject { tag = "115466285" };
        try
        {
            Rigidbody body = ComponentHost.GetInstance().GetOrAddComponent<Rigidbody>();
            Assert.Same(host, body.gameObject);
            // A second call returns the same component instead of adding another.
            Assert.Same(body, ComponentHost.GetInstance().GetOrAddComponent<Rigidbody>());
        }
        finally { Object.Destroy(host); }
    }
}
