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

    sealed class Machine : IHealthRegenComponent, IMachineOwnerComponent
    {
        float _delay, _recovery, _left, _tick;
        public int heal;
        public float GetRegenDelay() { return _delay; }
        public void SetRegenDelay(float seconds) { _delay = seconds; }
        public float GetRecoveryTimer() { return _recovery; }
        public void SetRecoveryTimer(float seconds) { _recovery = seconds; }
        public int GetHealAmount() { return heal; }
        public void SetHealAmount(int amount) { heal = amount; }
        public float GetRegenTimeLeft() { return _left; }
        public void SetRegenTimeLeft(float seconds) { _left = seconds; }
        public float GetTickTime() { return _tick; }
        public void SetTickTime(float seconds) { _tick = seconds; }
        public DispatchOnSet<bool> GetRegenInterrupted() { return new DispatchOnSet<bool>(); }
        public bool ownedByMe { get { return true; } }
        public bool ownedByAi { get { return false; } }
        public int ownerMachineId { get { return 31; } }
        public int ownerTeamId { get { return 0; } }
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
        GameModeService.Configure(GameModeType.TestMode, LobbyType.None, false, false, false);
        try
        {
            using BattleScene scene = new BattleScene();
            scene.Build<ConfigData>().Register(TargetType.Player, 31, new ahl());
            Machine machine = new Machine();
            scene.Build<IEntityFactory>().BuildEntity(31, BattleRoot.Views(typeof(MachineView3)), machine);
            BattleScene.Run(10);
            Assert.Equal(0, machine.heal);

            FromServer(scene, NetworkEvent.MachineDamaged, new object[] { 7, 31, -500, 500f, false });
            BattleScene.Run(10);
            Assert.True(machine.heal > 0);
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
        typeof(MusicManagerView).GetField("endGameLoopEvent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(music, "end game");
        FromServer(scene, NetworkEvent.CaptureProgress, new object[] { 1, 0.96f, 0.96f });
        Fabric.PostedEvent played = Fabric.EventManager.Instance.PostedEvents[Fabric.EventManager.Instance.PostedEvents.Count - 1];
        Assert.Equal("end game", played.EventName);
    }
}
