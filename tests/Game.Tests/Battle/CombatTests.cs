/*
 * Shows server events reaching engines through the game server connection. A damage report starts
 * regeneration for a local machine, and capture progress near the end switches the music.
 * FromServer feeds an event straight into the connection's OnEvent. The regen test registers a
 * health settings answer on the shared Photon peer beforehand, then removes it and resets the game
 * mode afterwards.
 */
using System.Collections.Generic;
using System.Reflection;
using ExitGames.Client.Photon;
using RCNetwork.Events;
using Simulation.Damage;
using Simulation.Hardware;
using Simulation.Hardware.Weapons;
using Simulation.SinglePlayerModes;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class CombatTests
{
    // An event from the game server, as its connection hears it.
    internal static void FromServer(BattleScene scene, NetworkEvent code, object data)
    {
        ((GameServerConnection)scene.Build<IConnectionHandler>()).OnEvent(new EventData { Code = (byte)code, Parameters = new Dictionary<byte, object> { { 245, data } } });
    }

    // A machine under the context as its prefab carries it: the holder, its body and the root's implementors.
    internal static MachineCombatImplementor Machine(GameObject context, bool local = false, string name = "machine")
    {
        // Returns the combat implementor of a machine built by MachineScene, so callers reach the
        // machine's other components through its game object.
        return MachineScene.Machine(context, local, name).GetComponent<MachineCombatImplementor>();
    }

    [Fact]
    public void TheServersDamageReportGivesRegenTheMachinesRemainingDamageToHeal()
    {
        PhotonPeer peer = PhotonRequestChannel.Instance.peer;
        byte health = (byte)WebServicesOperationCode.HealthSettings;
        peer.RegisterAnswer(health, new OperationResponse { Parameters = new Dictionary<byte, object>
        {
            { (byte)WebServicesParameterCode.EnableAutoHeal, true },
            { (byte)WebServicesParameterCode.SecondsToWaitForHeal, 0f },
            { (byte)WebServicesParameterCode.SecondsToFullHeal, 2f }
        } });
        // Test mode is set before the scene starts. The finally block restores the default mode so
        // later tests do not run in test mode.
        GameModeService.Configure(GameModeType.TestMode, LobbyType.None, false, false, false);
        try
        {
            MachineCombatImplementor machine = null;
            using BattleScene scene = new BattleScene(context => machine = Machine(context, true));
            int id = machine.gameObject.GetInstanceID();
            scene.Build<ConfigData>().Register(TargetType.Player, id, new MachineMap());
            BattleScene.Run(10);
            // After 10 frames with no damage, there is nothing to heal.
            Assert.Equal(0, machine.GetHealAmount());

            // The damage report carries the machine's instance id as its second element.
            // Afterwards, a positive heal amount shows that regeneration picked the report up.
            FromServer(scene, NetworkEvent.MachineDamaged, new object[] { 7, id, -500, 500f, false });
            BattleScene.Run(10);
            Assert.True(machine.GetHealAmount() > 0);
        }
        finally
        {
            peer.RemoveAnswer(health);
            GameModeService.Configure(default(GameModeType), LobbyType.None, false, false, false);
        }
    }

    [Fact]
    public void TheServersCaptureProgressNearTheEndSwitchesTheMusicToItsEndGameLoop()
    {
        MusicManagerView music = null;
        using BattleScene scene = new BattleScene(context => music = BattleScene.Add(context, "music", typeof(MusicManagerView)).GetComponent<MusicManagerView>());
        // The end game loop's event name is a private field, so it is set through reflection to a
        // value the assertion can match.
        typeof(MusicManagerView).GetField("endGameLoopEvent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(music, "end game");
        FromServer(scene, NetworkEvent.CaptureProgress, new object[] { 1, 0.96f, 0.96f });
        Fabric.PostedEvent played = Fabric.EventManager.Instance.PostedEvents[Fabric.EventManager.Instance.PostedEvents.Count - 1];
        Assert.Equal("end game", played.EventName);
    }
}
