using Simulation.Hardware;
using Simulation.Hardware.Sensors;
using Svelto.IoC;
using Xunit;

public class ArtilleryEngineTests
{
    sealed class Target : TargetingData, IMachineOwnerComponent, IOwnerTeamIdComponent, IMachineDeadComponent, IMachineSpotComponent
    {
        public bool IsSpotted { get; set; }
        public bool IsArtilleryTarget { get; set; }
        public bool IsMarked { get; set; }
        public bool ownedByMe { get; set; }
        public bool ownedByAi { get; set; }
        public int ownerMachineId { get; set; }
        public int ownerTeamId { get; set; }
        public bool IsDead { get; set; }
        public int SpotterTeamId { get; set; } = -1;
        bool IMachineSpotComponent.IsSpotted { get { return SpotterTeamId >= 0; } }
    }

    sealed class Ship : IOwnerTeamIdComponent, ShieldPowerState
    {
        public int ownerTeamId { get; set; } = 1;
        public bool powerState { get; set; } = true;
        public bool visualState { get; set; }
    }

    [Fact]
    public void MarksTargetsOwnedByLiveArtilleryOrSpottedByAnotherTeamWhileAnEnemyShipIsPowered()
    {
        IoCContainer container = BattleRoot.Container();
        using BattleRoot battle = new BattleRoot(container.Inject(new ArtilleryEngine()));
        Target mortar = new Target { ownerMachineId = 5 }, spotted = new Target { ownerMachineId = 6, SpotterTeamId = 1 };
        Target deadFlak = new Target { ownerMachineId = 7, IsDead = true, SpotterTeamId = 0 };
        Ship ship = new Ship();
        foreach (Target t in new[] { mortar, spotted, deadFlak })
        {
            battle.factory.BuildEntity(t.ownerMachineId, BattleRoot.Views(typeof(MachineView2), typeof(MachineStateView)), t);
            battle.factory.BuildEntity(t.ownerMachineId + 100, BattleRoot.Views(typeof(TargetEntityView3)), t);
        }
        battle.factory.BuildEntity(9, BattleRoot.Views(typeof(PoweredShipView)), ship);
        AiOrderCallbacks items = container.Build<AiOrderCallbacks>();
        items.OnItemSelected(5, new NonActivatableItemDescriptor(ItemCategory.Mortar, ItemSize.T1));
        items.OnItemSelected(7, new NonActivatableItemDescriptor(ItemCategory.Aeroflak, ItemSize.T1));
        container.Build<IFrameworkLifecycle>().OnFrameworkInitialized();
        BattleRoot.Run(2);

        Assert.True(mortar.IsArtilleryTarget && mortar.IsMarked && !mortar.IsSpotted);
        Assert.True(spotted.IsSpotted && spotted.IsMarked && !spotted.IsArtilleryTarget);
        Assert.False(deadFlak.IsArtilleryTarget || deadFlak.IsSpotted || deadFlak.IsMarked);

        ship.powerState = false;
        items.OnItemSelected(5, new NonActivatableItemDescriptor(ItemCategory.Laser, ItemSize.T1));
        BattleRoot.Run(1);
        Assert.False(spotted.IsSpotted || spotted.IsMarked || mortar.IsMarked);
    }
}
