/*
 * Builds three combat machines and a powered shield of team 1, then checks their artillery,
 * spotted and marked flags. One machine carries a mortar. One is owned by player 6 and has spotter
 * team 1. One is dead and carries flak. The flags are checked after two frames, then again after
 * the shield loses power and the mortar gives way to a laser.
 */
using Simulation.BattleArena;
using Simulation.Hardware;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class ArtilleryEngineTests
{
    [Fact]
    public void MarksMachinesOfLiveArtilleryOrSpottedByAnotherTeamWhileAnEnemyShieldIsPowered()
    {
        MachineCombatImplementor mortar = null, spotted = null, deadFlak = null;
        using BattleScene scene = new BattleScene(context =>
        {
            mortar = CombatTests.Machine(context, name: "mortar");
            spotted = CombatTests.Machine(context, name: "spotted");
            // GuiScene.Set writes private fields of the implementor.
            GuiScene.Set(spotted, "_ownerId", 6);
            GuiScene.Set(spotted, "_spotterTeamId", 1);
            deadFlak = CombatTests.Machine(context, name: "flak");
            GuiScene.Set(deadFlak, "_dead", true);
        });
        // The arena builder builds a base's shield so, once the arena config comes from a server.
        FusionShieldImplementor shield = new GameObject("shield").AddComponent<FusionShieldImplementor>();
        shield.ownerTeamId = 1;
        shield.powerState = true;
        scene.Build<IEntityFactory>().BuildEntity<FusionShieldDescriptor>(1, shield);
        // No weapon order selects an item here, so the items are told as the order engine tells them.
        AiOrderCallbacks items = scene.Build<AiOrderCallbacks>();
        // Items are keyed by the machine's GameObject instance id.
        items.OnItemSelected(mortar.gameObject.GetInstanceID(), new NonActivatableItemDescriptor(ItemCategory.Mortar, ItemSize.T1));
        items.OnItemSelected(deadFlak.gameObject.GetInstanceID(), new NonActivatableItemDescriptor(ItemCategory.Aeroflak, ItemSize.T1));
        int spottedPlayer = 6;
        // The player id 6 dispatched here matches the spotted machine's _ownerId.
        scene.Build<CommandDispatcher>().Dispatch(ref spottedPlayer);
        BattleScene.Run(2);

        Assert.True(mortar.IsArtilleryTarget && mortar.IsMarked && !mortar.IsSpotted);
        Assert.True(spotted.IsSpotted && spotted.IsMarked && !spotted.IsArtilleryTarget);
        // The dead machine gets no flag even though it carries flak.
        Assert.False(deadFlak.IsArtilleryTarget || deadFlak.IsSpotted || deadFlak.IsMarked);

        shield.powerState = false;
        items.OnItemSelected(mortar.gameObject.GetInstanceID(), new NonActivatableItemDescriptor(ItemCategory.Laser, ItemSize.T1));
        BattleScene.Run(1);
        // After the shield is unpowered and the mortar is replaced by a laser, no machine stays
        // spotted or marked.
        Assert.False(spotted.IsSpotted || spotted.IsMarked || mortar.IsMarked);
    }
}
