/*
 * Builds server data objects from hand-made dictionaries and Photon hashtables, then checks how
 * each one reads, converts, copies and rejects its fields. Most inputs are plain key/value maps in
 * the shape the parsers expect. Keys for the room hashtable and the item size table come from
 * StringLookup.iiz, so those tests depend on the same lookup as the code under test.
 */
using System.Collections.Generic;
using Services.Web.Photon;
using Xunit;

public class ServerDataFormatTests
{
    /// <summary>
    /// Builds one per-level power entry that holds only a damage multiplier.
    /// </summary>
    static Dictionary<string, object> Power(float multiplier)
    {
        return new Dictionary<string, object> { { "damageMultiplier", multiplier } };
    }

    [Fact]
    public void WeaponXpStaticDataKeepsMaxPowerEntriesPerSize()
    {
        // maxPower is 2 while three entries are given for T1. The parser is expected to keep only
        // the first two, multipliers 1 and 1.5, and drop the 9.
        var data = new Dictionary<string, object>
        {
            { "maxPower", 2 },
            { "allWeaponData", new Dictionary<int, object[]> { { (int)ItemSize.T1, new object[] { Power(1f), Power(1.5f), Power(9f) } } } },
        };
        var xp = new WeaponXpStaticData(data);
        Assert.Equal(2, xp.maxPower);
        WeaponPowerData[] powers = xp.allWeaponPowersData[ItemSize.T1];
        Assert.Equal(new[] { 1f, 1.5f }, new[] { powers[0].damageMultiplier, powers[1].damageMultiplier });
    }

    [Fact]
    public void WeaponUpgradeDataReadsAndConvertsEachFieldAndCopies()
    {
        var data = new Dictionary<string, object>
        {
            { "weaponSize", (int)ItemSize.T2 }, { "weaponType", (int)ItemCategory.Hover }, { "normalizedWeaponXp", 1 },
            { "weaponRating", 4 }, { "weaponRank", 5L }, { "weaponPowerIndex", 6 },
        };
        // Parses the data, then copies it through the copy constructor. The expected values show
        // the int xp 1 read back as the double 1.0, the long rank 5L as the int 5, and the size
        // and type ints as enums.
        var copy = new WeaponUpgradeData(new WeaponUpgradeData(data));
        Assert.Equal(new object[] { ItemSize.T2, ItemCategory.Hover, 1.0, 4, 5, 6 },
            new object[] { copy.weaponSize, copy.weaponType, copy.normalizedWeaponXp, copy.weaponRating, copy.weaponRank, copy.weaponPowerIndex });
        // With one required key removed, parsing throws KeyNotFoundException instead of using a
        // default.
        data.Remove("weaponRank");
        Assert.Throws<KeyNotFoundException>(() => new WeaponUpgradeData(data));
    }

    [Fact]
    public void WinLossReadsWinsAndLosses()
    {
        var record = new WinLoss(new Dictionary<string, object> { { "win", 3 }, { "loss", 1 } });
        Assert.Equal(3, record.win);
        Assert.Equal(1, record.loss);
    }

    [Fact]
    public void ChatChannelKeysMatchIgnoringCaseButNotAcrossChannelTypes()
    {
        // Keys compare names without regard to case and store them lower-cased. The channel type
        // still takes part in equality, so the same name under type 1 is a different key.
        var keys = new HashSet<ChatChannelKey> { new ChatChannelKey("General", (ChatChannelType)0) };
        Assert.Contains(new ChatChannelKey("gENERAL", (ChatChannelType)0), keys);
        Assert.DoesNotContain(new ChatChannelKey("General", (ChatChannelType)1), keys);
        Assert.Equal("general", new ChatChannelKey("General", (ChatChannelType)0).Name);
    }

    /// <summary>
    /// Three players a, b and c, with names Al, Bo and Cy at matching indexes. Two single-entry
    /// tables map x to b and to c. The room properties hold the mode under two keys, player a gets
    /// an info table holding a flag and the value 3, and each player has a matchmaking status.
    /// </summary>
    internal static ExitGames.Client.Photon.Hashtable Room(string mode)
    {
        return new ExitGames.Client.Photon.Hashtable
        {
            { StringLookup.iiz(115378160), "r1" }, { StringLookup.iiz(115377925), "Room" },
            { StringLookup.iiz(115377941), new ExitGames.Client.Photon.Hashtable { { 0, "a" }, { 1, "b" }, { 2, "c" } } },
            { StringLookup.iiz(115377963), new ExitGames.Client.Photon.Hashtable { { 0, "Al" }, { 1, "Bo" }, { 2, "Cy" } } },
            { StringLookup.iiz(115377996), new ExitGames.Client.Photon.Hashtable { { "x", "b" } } },
            { StringLookup.iiz(115377986), new ExitGames.Client.Photon.Hashtable { { "x", "c" } } },
            { StringLookup.iiz(115378029), new ExitGames.Client.Photon.Hashtable { { "mode", mode }, { StringLookup.iiz(115388710), mode } } },
            { StringLookup.iiz(115378018), new ExitGames.Client.Photon.Hashtable { { "a", new ExitGames.Client.Photon.Hashtable { { StringLookup.iiz(115383458), true }, { StringLookup.iiz(115377812), 3 } } } } },
            { StringLookup.iiz(115378035), new ExitGames.Client.Photon.Hashtable { { "a", MatchmakingStatus.Queuing }, { "b", MatchmakingStatus.Ready }, { "c", MatchmakingStatus.InBattle } } },
        };
    }

    [Fact]
    public void RoomSnapshotSortsPlayersIntoReadyAndInvitedWithTheirStates()
    {
        var room = Room("pit");
        // The expected split puts a and b in the ready lists and c alone in the invited lists.
        // States map from the statuses: Queuing becomes InQueue, Ready becomes Invited, and
        // InBattle stays InBattle.
        var snapshot = new RoomSnapshot(room);
        Assert.Equal(new[] { "r1", "Room" }, new[] { snapshot.RoomId, snapshot.RoomName });
        Assert.Equal(new[] { "a", "b" }, snapshot.ReadyPlayerIds);
        Assert.Equal(new[] { "Al", "Bo" }, snapshot.ReadyPlayerNames);
        Assert.Equal(new[] { "c" }, snapshot.InvitedPlayerIds);
        Assert.Equal(new[] { "Cy" }, snapshot.InvitedPlayerNames);
        Assert.Equal(new[] { Display.PlayerState.InQueue, Display.PlayerState.Invited, Display.PlayerState.InBattle },
            new[] { snapshot.PlayerStates["a"], snapshot.PlayerStates["b"], snapshot.PlayerStates["c"] });
        Assert.Equal("pit", snapshot.RoomProperties["mode"]);
        // Player a's info carries the 3 set in Room as its preset index.
        Assert.Equal(3, snapshot.PlayerInfos["a"].GetPresetIndex());

        // The clone keeps the player states and invited names but comes back with no player infos.
        RoomSnapshot clone = snapshot.Clone();
        Assert.Empty(clone.PlayerInfos);
        Assert.Equal(snapshot.PlayerStates, clone.PlayerStates);
        Assert.Equal(snapshot.InvitedPlayerNames, clone.InvitedPlayerNames);
    }

    [Fact]
    public void ItemSizeTableReadsEachStatPerSizeAndRejectsMissingValues()
    {
        // The table is built with only a base weight of 2; per-size stats are added later through
        // ApplyItemSize.
        var table = new ItemSizeTable(new Dictionary<string, object> { { StringLookup.iiz(115455208), 2 } });
        int[] keys = { 115455226, 115455000, 115455038, 115455068, 115455074, 115454854, 115454890, 115454922, 115454954, 115454735 };
        var values = new Dictionary<string, object>();
        // Key i gets the value i + 0.5, so in this key order the ten stat getters should return
        // 0.5 through 9.5, converted from double to float.
        for (int i = 0; i < keys.Length; i++)
            values[StringLookup.iiz(keys[i])] = i + 0.5;
        table.ApplyItemSize(ItemSize.T1, values);
        ItemSizeTable.ItemSizeStats stats = table.GetItemSize(ItemSize.T1);
        Assert.Equal(2f, table.GetBaseWeight());
        Assert.Equal(new[] { 0.5f, 1.5f, 2.5f, 3.5f, 4.5f, 5.5f, 6.5f, 7.5f, 8.5f, 9.5f },
            new[] { stats.GetRecoil(), stats.GetSpread(), stats.GetRange(), stats.GetDamage(), stats.GetPenetration(), stats.GetWeight(), stats.GetReload(), stats.GetZoom(), stats.GetStability(), stats.GetMobility() });
        // A size that was never applied has no entry, so reading it throws.
        Assert.Throws<KeyNotFoundException>(() => table.GetItemSize(ItemSize.T2));
        // Without the last key, applying T2 fails. The test accepts any exception type here.
        values.Remove(StringLookup.iiz(115454735));
        Assert.ThrowsAny<System.Exception>(() => table.ApplyItemSize(ItemSize.T2, values));
    }

    [Fact]
    public void ThresholdSelectorPicksTheFirstTierCoveringTheCostElseTheLast()
    {
        // The thresholds are 100, 500 and 1000. A cost of 100 selects the first tier because an
        // equal cost is covered. A cost of 101 falls to the second tier. A cost of 1200 exceeds
        // every threshold, so the last tier is returned.
        var tiers = new List<CostTier> { new CostTier(100), new CostTier(500), new CostTier(1000) };
        Assert.Same(tiers[0], ThresholdSelector.SelectByThreshold(tiers, 100));
        Assert.Same(tiers[1], ThresholdSelector.SelectByThreshold(tiers, 101));
        Assert.Same(tiers[2], ThresholdSelector.SelectByThreshold(tiers, 1200));
    }
}
