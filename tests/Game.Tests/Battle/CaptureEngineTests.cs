using System.Reflection;
using Simulation.Hardware;
using Svelto.IoC;
using Svelto.Observer;
using UnityEngine;
using Xunit;

public class CaptureEngineTests
{
    sealed class Zone : IGameObjectHolder, ICaptureRadiusComponent, ICaptureStateComponent, IVisualTeamHolder
    {
        public GameObject go = new GameObject();
        public CaptureState state;
        public GameObject GetGameObject() { return go; }
        public void SetGameObject(GameObject gameObject) { go = gameObject; }
        public float GetRadius() { return 5f; }
        public CaptureState GetState() { return state; }
        public void SetState(CaptureState value) { state = value; }
        public TeamColor visualTeam { get; set; }
    }

    sealed class Objective : IVisualTeamHolder, IVehicleTuning, ITeamColors, ISphereRenderers, ICaptureParticleSystems, ICapturePropModel, ICaptureAnimationHost
    {
        public TeamColor visualTeam { get; set; } = TeamColor.TEAM;
        public float fill = 3f, max = 4f;
        public float GetTopSpeed() { return fill; }
        public void SetTopSpeed(float value) { fill = value; }
        public float GetAcceleration() { return max; }
        public void SetAcceleration(float value) { max = value; }
        public Color teamColor { get; } = Color.blue;
        public Color enemyColor { get; } = Color.red;
        public Renderer sphereRenderer { get; } = new GameObject().AddComponent<Renderer>();
        public Renderer plateFxRenderer { get; } = new GameObject().AddComponent<Renderer>();
        public ParticleSystem[] captureParticleSystem { get; } = { new GameObject().AddComponent<ParticleSystem>() };
        public ParticleSystem segmentParticleSystem { get; } = new GameObject().AddComponent<ParticleSystem>();
        public Renderer propRenderer { get; } = new GameObject().AddComponent<Renderer>();
        public Material[] bluMaterials { get; } = Materials();
        public Material[] redMaterials { get; } = Materials();
        public Animator animator { get; } = new GameObject().AddComponent<Animator>();
        public string captureCompletedTrigger { get; } = "done";
        public string segmentCapturedTrigger { get; } = "segment";

        static Material[] Materials()
        {
            Material[] materials = new Material[6];
            for (int i = 0; i < 6; i++) materials[i] = new Material((Shader)null);
            return materials;
        }
    }

    static ColliderSet Teams()
    {
        ColliderSet teams = new ColliderSet();
        teams.Assign(Simulation.Hardware.Weapons.TargetType.Player, 1, 10);
        teams.SetLock(1);
        return teams;
    }

    [Theory]
    [InlineData((int)CaptureEvent.CaptureStarted, 10, 0, (int)CaptureState.Capturing, (int)TeamColor.NO_TEAM)]
    [InlineData((int)CaptureEvent.CaptureStarted, 20, 0, (int)CaptureState.None, (int)TeamColor.NO_TEAM)]
    [InlineData((int)CaptureEvent.CaptureLocked, 20, 10, (int)CaptureState.Defending, (int)TeamColor.NO_TEAM)]
    [InlineData((int)CaptureEvent.CaptureStoppedByDefenders, 10, 20, (int)CaptureState.Contested, (int)TeamColor.NO_TEAM)]
    [InlineData((int)CaptureEvent.CaptureCompleted, 10, 20, (int)CaptureState.None, (int)TeamColor.Ally)]
    [InlineData((int)CaptureEvent.CaptureCompleted, 20, 10, (int)CaptureState.None, (int)TeamColor.Enemy)]
    public void CaptureEventsSetTheZonesStateFromTheLocalSidesPointOfView(int type, int attackers, int defenders, int state, int team)
    {
        Observable<CaptureEventArgs> events = new Observable<CaptureEventArgs>();
        IoCContainer container = new IoCContainer();
        container.Bind<ColliderSet>().AsInstance(Teams());
        using BattleRoot battle = new BattleRoot(container.Inject(new CaptureProgressEngine(new ObserverHub2(events))));
        Zone zone = new Zone { state = CaptureState.Capturing };
        battle.factory.BuildEntity(1314, BattleRoot.Views(typeof(CaptureZoneView)), zone);
        BattleRoot.Run(1);
        CaptureEventArgs args = new CaptureEventArgs { teamBaseState = (CaptureEvent)type, zoneIndex = 2, attackingTeam = attackers, defendingTeam = defenders };
        events.Dispatch(ref args);
        args.zoneIndex = 3;
        events.Dispatch(ref args);
        Assert.Equal((CaptureState)state, zone.state);
        Assert.Equal((TeamColor)team, zone.visualTeam);
    }

    [Fact]
    public void TheHudShowsTheActiveZoneTheVisibleLocalMachineStandsIn()
    {
        IoCContainer container = new IoCContainer();
        HealthDisplayController display = new HealthDisplayController(new csm(new Observable<vu>()));
        container.Bind<HealthDisplayController>().AsInstance(display);
        using BattleRoot battle = new BattleRoot(container.Inject(new CaptureProgressEngine(new ObserverHub2(new Observable<CaptureEventArgs>()))));
        HUDBattleArenaWidget widget = new GameObject().AddComponent<HUDBattleArenaWidget>();
        widget.sliderContainer = new GameObject();
        typeof(HUDBattleArenaWidget).GetField("healthBar", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(widget, widget.gameObject.AddComponent<UIProgressBar>());
        typeof(HUDBattleArenaWidget).GetField("extraInfoLabel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(widget, widget.gameObject.AddComponent<UILabel>());
        display.SetWidget(widget);
        Zone idle = new Zone(), active = new Zone { state = CaptureState.Defending };
        active.go.transform.position = new Vector3(0f, 0f, 20f);
        HudMachine machine = new HudMachine();
        machine.rb.position = new Vector3(0f, 0f, 18f);
        battle.factory.BuildEntity(1312, BattleRoot.Views(typeof(CaptureZoneView)), idle);
        battle.factory.BuildEntity(1314, BattleRoot.Views(typeof(CaptureZoneView)), active);
        Visibility visibility = new Visibility();
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(CapturePointView), typeof(MachineEntityView2)), machine, visibility);
        BattleRoot.Run(2);
        Assert.True(widget.gameObject.activeSelf);
        Assert.True(widget.sliderContainer.activeSelf);

        visibility.isVisible = false;
        BattleRoot.Run(1);
        Assert.False(widget.gameObject.activeSelf);
    }

    sealed class Visibility : Simulation.IMachineVisibilityComponent
    {
        public bool isVisible { get; set; } = true;
    }

    [Fact]
    public void ObjectivesTakeTheirSidesColoursAndFillAndAnimateCompletedCaptures()
    {
        Observable<CaptureEventArgs> events = new Observable<CaptureEventArgs>();
        Observable<ObjectiveVisualStateChange> fills = new Observable<ObjectiveVisualStateChange>();
        IoCContainer container = new IoCContainer();
        container.Bind<ColliderSet>().AsInstance(Teams());
        using BattleRoot battle = new BattleRoot(container.Inject(new CaptureViewEngine(new ObserverHub2(events), new ObjectiveVisualStateObserver(fills))));
        Objective objective = new Objective();
        battle.factory.BuildEntity(1313, BattleRoot.Views(typeof(CaptureObjectiveEntityView)), objective);
        BattleRoot.Run(1);
        Assert.Equal(Color.blue, objective.sphereRenderer.material.GetColor("NeutralColor"));
        Assert.Same(objective.bluMaterials[5], objective.propRenderer.materials[5]);
        Assert.Equal(0.25f, objective.bluMaterials[5].GetFloat("_FillAmount"));

        CaptureEventArgs captured = new CaptureEventArgs { teamBaseState = CaptureEvent.CaptureCompleted, zoneIndex = 1, attackingTeam = 20 };
        events.Dispatch(ref captured);
        Assert.Equal(Color.red, objective.plateFxRenderer.material.GetColor("_Fill"));
        Assert.Equal(Color.red, objective.captureParticleSystem[0].startColor);
        Assert.Same(objective.redMaterials[0], objective.propRenderer.materials[0]);
        Assert.True(objective.animator.IsTriggerSet(Animator.StringToHash("done")));

        ObjectiveVisualStateChange fill = new ObjectiveVisualStateChange { captureObjectiveEntityViewComponent = 1, capturePointFillAmount = 1f, capturePointMaxFillAmount = 4f };
        fills.Dispatch(ref fill);
        Assert.Equal(1f, objective.fill);
        Assert.Equal(0.75f, objective.redMaterials[5].GetFloat("_FillAmount"));
    }
}
