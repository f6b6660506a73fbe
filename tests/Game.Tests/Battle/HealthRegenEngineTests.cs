using System.Collections.Generic;
using ExitGames.Client.Photon;
using Simulation.Damage;
using Simulation.Hardware;
using Simulation.Hardware.Weapons;
using Svelto.ECS;
using Svelto.IoC;
using Xunit;

public class HealthRegenEngineTests
{
    sealed class Machine : IHealthRegenComponent, IMachineOwnerComponent
    {
        public float delay = 0.05f, recovery, timeLeft, tick;
        public int heal = -1;
        public readonly DispatchOnSet<bool> interrupted = new DispatchOnSet<bool>();
        public float GetRegenDelay() { return delay; }
        public void SetRegenDelay(float seconds) { delay = seconds; }
        public float GetRecoveryTimer() { return recovery; }
        public void SetRecoveryTimer(float seconds) { recovery = seconds; }
        public int GetHealAmount() { return heal; }
        public void SetHealAmount(int amount) { heal = amount; }
        public float GetRegenTimeLeft() { return timeLeft; }
        public void SetRegenTimeLeft(float seconds) { timeLeft = seconds; }
        public float GetTickTime() { return tick; }
        public void SetTickTime(float seconds) { tick = seconds; }
        public DispatchOnSet<bool> GetRegenInterrupted() { return interrupted; }
        public bool ownedByMe { get; }
        public bool ownedByAi { get; }
        public int ownerMachineId { get; } = 3;
        public int ownerTeamId { get; }
    }

    static BattleRoot Regen(bool enabled, out Machine machine, out fsr stuns)
    {
        PhotonRequestChannel.Instance.peer.RegisterAnswer(200, new OperationResponse { OperationCode = 200, Parameters = new Dictionary<byte, object> { [30] = enabled, [31] = 0.5f, [32] = 2f } });
        stuns = new fsr();
        IoCContainer container = BattleRoot.Container();
        container.Bind<Svelto.ServiceLayer.IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        container.Bind<IServiceHub>().AsSingle<dgl>();
        container.Bind<StunObserver>().AsInstance(new StunObserver(stuns));
        container.BindSelf<FrameClock>();
        container.BindSelf<MachineEvents>();
        container.BindSelf<IDamageReporter>();
        container.BindSelf<EventQueue>();
        container.BindSelf<ArmorEvents>();
        container.Build<ConfigData>().Register(TargetType.Player, 3, new ahl());
        BattleRoot battle = new BattleRoot(container.Inject(new HealthRegenEngine()));
        machine = new Machine();
        battle.factory.BuildEntity(3, BattleRoot.Views(typeof(Simulation.SinglePlayerModes.MachineView3)), machine);
        BattleRoot.Run(10);
        PhotonRequestChannel.Instance.peer.RemoveAnswer(200);
        return battle;
    }

    [Fact]
    public void WithAutoHealOnTheDelayRunsOutIntoARegenCycleAndAStunRestartsTheServersDelay()
    {
        using BattleRoot battle = Regen(true, out Machine machine, out fsr stuns);
        Assert.True(machine.delay < 0f);
        Assert.InRange(machine.timeLeft, 1f, 2f);
        Assert.Equal(0, machine.heal);

        MachineStunnedData stun = new MachineStunnedData { machineId = 3, isStunned = true };
        stuns.Dispatch(ref stun);
        Assert.Equal(0.5f, machine.delay);
        Assert.Equal(0f, machine.timeLeft);
        Assert.True(machine.interrupted.value);
    }

    [Fact]
    public void WithAutoHealOffNothingCountsAndStunsAreIgnored()
    {
        using BattleRoot battle = Regen(false, out Machine machine, out fsr stuns);
        MachineStunnedData stun = new MachineStunnedData { machineId = 3, isStunned = true };
        stuns.Dispatch(ref stun);
        Assert.Equal(0.05f, machine.delay);
        Assert.Equal(-1, machine.heal);
        Assert.False(machine.interrupted.value);
    }
}
