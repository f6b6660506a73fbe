/*
 * Starts the program with health settings answered by the Photon peer: auto heal on or off, a 0.5
 * s wait and 2 s to full heal. It then stuns the machine through the stun observable and reads the
 * machine's regen timers.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Simulation.Hardware;
using Simulation.Hardware.Weapons;
using Xunit;

public class HealthRegenEngineTests
{
    // The program started with the server's regen settings and a machine in the scene.
    static BattleScene Regen(bool enabled, out MachineCombatImplementor machine)
    {
        byte health = (byte)WebServicesOperationCode.HealthSettings;
        PhotonRequestChannel.Instance.peer.RegisterAnswer(health, new OperationResponse { Parameters = new Dictionary<byte, object>
        {
            { (byte)WebServicesParameterCode.EnableAutoHeal, enabled },
            { (byte)WebServicesParameterCode.SecondsToWaitForHeal, 0.5f },
            { (byte)WebServicesParameterCode.SecondsToFullHeal, 2f }
        } });
        MachineCombatImplementor built = null;
        BattleScene scene = new BattleScene(context => built = CombatTests.Machine(context));
        machine = built;
        scene.Build<ConfigData>().Register(TargetType.Player, machine.gameObject.GetInstanceID(), new MachineMap());
        // The answer stays registered through the start and the first 10 frames. It is removed
        // afterwards so later scenes do not receive it.
        BattleScene.Run(10);
        PhotonRequestChannel.Instance.peer.RemoveAnswer(health);
        return scene;
    }

    static void Stun(BattleScene scene, MachineCombatImplementor machine)
    {
        MachineStunnedData stun = new MachineStunnedData { machineId = machine.gameObject.GetInstanceID(), isStunned = true };
        scene.Build<MachineStunObservable>().Dispatch(ref stun);
    }

    [Fact]
    public void WithAutoHealOnAMachineInTheSceneRunsItsDelayOutIntoARegenCycleAndAStunRestartsTheServersDelay()
    {
        using BattleScene scene = Regen(true, out MachineCombatImplementor machine);
        // After 10 frames the delay has run past zero, and the machine is partway through its 2 s
        // regen cycle.
        Assert.True(machine.GetRegenDelay() < 0f);
        Assert.InRange(machine.GetRegenTimeLeft(), 1f, 2f);
        Assert.Equal(0, machine.GetHealAmount());

        Stun(scene, machine);
        // A stun resets the delay to the server's 0.5 s wait, clears the time left and marks
        // regeneration as interrupted.
        Assert.Equal(0.5f, machine.GetRegenDelay());
        Assert.Equal(0f, machine.GetRegenTimeLeft());
        Assert.True(machine.GetRegenInterrupted().value);
    }

    [Fact]
    public void WithAutoHealOffNothingCountsAndStunsAreIgnored()
    {
        using BattleScene scene = Regen(false, out MachineCombatImplementor machine);
        Stun(scene, machine);
        // With auto heal off, both timers stay at 0 and the stun sets no interrupt flag.
        Assert.Equal(0f, machine.GetRegenDelay());
        Assert.Equal(0f, machine.GetRegenTimeLeft());
        Assert.False(machine.GetRegenInterrupted().value);
    }
}
