/*
 * Covers ship hover settings and player hover forces on machines built through MachineScene. The
 * first test supplies a movement stats answer for the hover item through the Photon peer. It
 * clears the request's static cache before and after so that this answer is the one read. The
 * enabled hovers then set the machine's hover count, acceleration, brake strength, hover height
 * and private mass fields. The other tests check three things: only local machines are
 * recalculated, recalculation happens only when a part changes, and stunned machines and toggled
 * parts have the expected effect on the body's velocity and the hover's last position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ExitGames.Client.Photon;
using Simulation.Hardware;
using Simulation.Hardware.Movement;
using Simulation.Hardware.Movement.Hovers;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class ShipHoverEngineTests
{
    [Fact]
    public void AveragesTheEnabledHoversByMassWithTheirItemsStatsAndScalesHoverHeightByCarryOverMass()
    {
        FieldInfo cache = typeof(MovementStatsRequest).GetField("_cached", BindingFlags.Static | BindingFlags.NonPublic);
        cache.SetValue(null, null);
        // The item's stats give its carry and the machine masses its values are set for.
        Hashtable stats = new Hashtable { ["spread"] = 300f, ["recoil"] = 1000f, ["velocity"] = 1400f };
        foreach (string key in new[] { "minRange", "maxRange", "accuracy", "burstCount", "cooldown", "reload" }) stats[key] = 0;
        PhotonRequestChannel.Instance.peer.RegisterAnswer((byte)WebServicesOperationCode.MovementStats, new OperationResponse { Parameters = new Dictionary<byte, object>
            { [0] = new Dictionary<int, object> { [CubeTypeUtility.GetCubeId(ItemCategory.Hover, ItemSize.NotAWeapon)] = stats } } });
        try
        {
            GameObject machine = null;
            using BattleScene scene = new BattleScene(context => machine = MachineScene.Machine(context));
            machine.GetComponent<Rigidbody>().mass = 1200f;
            HoverSettings settings = MachineScene.Set(machine.GetComponent<HoverSettings>(), "power", 600f);
            MachineScene.Hover(scene, machine, 2f, 4f);
            MachineScene.Hover(scene, machine, 2f, 4f);
            // The third hover's values of 100 would show up in every average, so disabling it
            // checks that only enabled hovers count.
            MachineScene.Hover(scene, machine, 100f, 100f).isPartEnabled.value = false;
            BattleScene.Run(2);

            float coefficient = 14.81f / Physics.gravity.magnitude;
            Assert.Equal(2, settings.GetHoverCount());
            Assert.Equal(3f, settings.GetAcceleration());
            Assert.Equal(3f, settings.GetBrakeStrength());
            Assert.Equal(3f * 0.5f * coefficient, settings.GetHoverHeight(), 3);
            // Mass per part is 1200 divided by the 2 enabled hovers, giving 600. The power ratio
            // of 0.5 is the power of 600 divided by the mass of 1200. The carry mass of 600 and
            // the hover height of 3 × 0.5 are both multiplied by the same gravity coefficient.
            Assert.Equal(new[] { 600f * coefficient, 600f, 0.5f, 3f }, new[] { "_carryMass", "_massPerPart", "_powerRatio", "_maxHoverHeight" }.Select(f => (float)BattleScene.Field(settings, f)));
            Assert.False(settings.IsStatsDirty());
        }
        finally
        {
            PhotonRequestChannel.Instance.peer.RemoveAnswer((byte)WebServicesOperationCode.MovementStats);
            cache.SetValue(null, null);
        }
    }

    [Fact]
    public void RecalculatesOnlyOwnedMachinesAndOnlyWhenAPartChanges()
    {
        GameObject ship = null, remote = null;
        using BattleScene scene = new BattleScene(context => { ship = MachineScene.Machine(context); remote = MachineScene.Machine(context, local: false); });
        MachinePartImplementor part = MachineScene.Hover(scene, ship, 2f, 2f);
        MachineScene.Hover(scene, remote, 2f, 2f);
        BattleScene.Run(2);
        HoverSettings settings = ship.GetComponent<HoverSettings>();
        Assert.Equal(1, settings.GetHoverCount());
        // The remote machine, whose localPlayer flag is false, keeps a count of 0 even though it
        // has a hover.
        Assert.Equal(0, remote.GetComponent<HoverSettings>().GetHoverCount());

        settings.SetPartCount(7);
        BattleScene.Run(1);
        // An overwritten count survives a frame with no part change, so the settings are not
        // recomputed every frame.
        Assert.Equal(7, settings.GetHoverCount());

        part.isPartDisabled.value = true;
        BattleScene.Run(1);
        Assert.Equal(0, settings.GetHoverCount());
        // Disabling the only hover recomputes the settings to zero parts and zero mass per part.
        Assert.Equal(0f, BattleScene.Field(settings, "_massPerPart"));
    }
}

public class PlayerHoverEngineTests
{
    [Fact]
    public void SkipsStunnedMachinesAndHoldsHoverForcesForTwoTicksAfterAPartToggles()
    {
        GameObject machine = null;
        using BattleScene scene = new BattleScene(context => machine = MachineScene.Machine(context));
        MachinePartImplementor part = MachineScene.Hover(scene, machine, 2f, 2f);
        HoverImplementor hover = part.GetComponent<HoverImplementor>();
        hover.lastPos = new Vector3(0f, 0.1f, 0f);
        MachineScene.Set(machine.GetComponent<MachineMovementImplementor>(), "_stunned", true);
        Rigidbody body = machine.GetComponent<Rigidbody>();
        body.velocity = new Vector3(0f, 0f, 2f);
        BattleScene.Run(2);
        // While the machine is stunned, two frames leave the forward velocity exactly as it was
        // set.
        Assert.Equal(new Vector3(0f, 0f, 2f), body.velocity);

        MachineScene.Set(machine.GetComponent<MachineMovementImplementor>(), "_stunned", false);
        part.isPartEnabled.value = false;
        part.isPartEnabled.value = true;
        BattleScene.Run(1);
        Assert.Equal(1, hover.resetLastPosUpdates);
        Assert.Equal(Vector3.zero, hover.lastPos);
        // Toggling the part off and on resets the hover's last position exactly once, and no
        // vertical velocity is left after the following frame.
        Assert.Equal(0f, body.velocity.y);
    }
}
