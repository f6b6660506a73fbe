using Simulation.Elimination.GUI;
using UnityEngine;
using Xunit;

public class TeamEngineTests
{
    sealed class Base : ICaptureProgressComponent, IBaseImmortalComponent, IOwnerTeamIdComponent, PhysicsState, ILabelComponent
    {
        public float captureProgress { get; set; }
        public bool immortal;
        public bool __n9d5c533c41e83ed9b3e0fe53() { return immortal; }
        public int ownerTeamId { get; set; }
        public float progress { get; set; }
        public string label { get; set; }
    }

    sealed class Player : ILabelComponent, IOwnerTeamIdComponent, IVisibleElement, IBaseIndicatorComponent
    {
        public string label { get; set; }
        public int ownerTeamId { get; set; }
        public bool shown { get; set; }
        public int myTeam { get; set; }
        public int enemyTeam { get; set; } = 1;
        public bool isInsideBase { get; set; } = true;
        public float lastDamagedTime { get; set; } = -100f;
        public float damagedHintDuration { get; } = 3f;
    }

    [Fact]
    public void CaptureProgressGoesToTheTeamsFlagsAndItsBaseLabelsShowWhatIsLeft()
    {
        using BattleRoot battle = new BattleRoot(new TeamVisualsEngine(new EventRegistry()));
        Base point = new Base { ownerTeamId = 1, captureProgress = 0.37f };
        Base flag = new Base { ownerTeamId = 1 }, otherFlag = new Base { ownerTeamId = 0 }, ui = new Base();
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(CaptureBaseView)), point);
        battle.factory.BuildEntity(2, BattleRoot.Views(typeof(CaptureProgressView)), flag);
        battle.factory.BuildEntity(3, BattleRoot.Views(typeof(CaptureProgressView)), otherFlag);
        battle.Build(4, 1, BattleRoot.Views(typeof(TeamBaseView)), ui);
        BattleRoot.Run(2);
        Assert.Equal(0.37f, flag.progress);
        Assert.Equal(0f, otherFlag.progress);
        Assert.Equal("63%", ui.label);
    }

    [Fact]
    public void TheBaseHintShowsInsideEnemyBasesOrImmortalOwnBasesWithTheRightLabel()
    {
        using BattleRoot battle = new BattleRoot(new TeamViewEngine(new EventRegistry()));
        Base own = new Base { ownerTeamId = 0 }, enemy = new Base { ownerTeamId = 1 };
        Player inEnemyBase = new Player { ownerTeamId = 1 }, inOwnBase = new Player { ownerTeamId = 0 }, unowned = new Player { ownerTeamId = -1, shown = true };
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(CaptureBaseView)), own);
        battle.factory.BuildEntity(2, BattleRoot.Views(typeof(CaptureBaseView)), enemy);
        battle.factory.BuildEntity(3, BattleRoot.Views(typeof(PlayerEntityView)), inEnemyBase);
        battle.factory.BuildEntity(4, BattleRoot.Views(typeof(PlayerEntityView)), inOwnBase);
        battle.factory.BuildEntity(5, BattleRoot.Views(typeof(PlayerEntityView)), unowned);
        BattleRoot.Run(3);
        Assert.True(inEnemyBase.shown);
        Assert.Equal("115433743", inEnemyBase.label);
        Assert.False(inOwnBase.shown);
        Assert.True(unowned.shown);

        own.immortal = true;
        inEnemyBase.lastDamagedTime = Time.timeSinceLevelLoad;
        BattleRoot.Run(1);
        Assert.True(inOwnBase.shown);
        Assert.Equal("115433754", inOwnBase.label);
        Assert.Equal("115415262", inEnemyBase.label);
    }
}
