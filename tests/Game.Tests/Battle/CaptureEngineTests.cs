/*
 * Tests the capture point engines. Each capture point object has every serialized field filled in
 * through reflection and is then registered with the entity factory. Scene() starts the program
 * with zero start frames and sets up the local side. The tests then dispatch capture events and
 * fill changes on the program's observables. They check each point's state, colours, materials and
 * animator, and whether the arena HUD widget shows for a local machine near a point.
 */
using Simulation.Hardware;
using Svelto.ECS;
using Svelto.Observer;
using UnityEngine;
using Xunit;

public class CaptureEngineTests
{
    // A capture point's object as its prefab carries it, built through the program's entity factory under 1312
    // plus its index, the id its engines look it up by.
    static CaptureObjectiveImplementor CapturePoint(BattleScene scene, int index, Vector3 position, CaptureState state, TeamColor team = TeamColor.NO_TEAM)
    {
        CaptureObjectiveImplementor point = new GameObject("capture point").AddComponent<CaptureObjectiveImplementor>();
        point.transform.position = position;
        point.SetGameObject(point.gameObject);
        point.SetState(state);
        point.visualTeam = team;
        point.SetTopSpeed(3f);
        point.SetAcceleration(4f);
        // Every listed field is filled so the engines find renderers, particle systems, both
        // material sets and an animator already in place. The trigger name "done" is what the
        // completion test checks later.
        foreach ((string field, object value) in new (string, object)[] {
            ("_radius", 5f), ("_teamColor", Color.blue), ("_enemyColor", Color.red), ("_sphereRenderer", Part<Renderer>()), ("_plateFxRenderer", Part<Renderer>()),
            ("_propRenderer", Part<Renderer>()), ("_captureParticleSystems", new[] { Part<ParticleSystem>() }), ("_segmentParticleSystem", Part<ParticleSystem>()),
            ("_bluMaterials", Materials()), ("_redMaterials", Materials()), ("_animator", Part<Animator>()), ("_captureCompletedTrigger", "done") })
            GuiScene.Set(point, field, value);
        // Events and fill changes name the point by its index alone, not by this entity id.
        scene.Build<IEntityFactory>().BuildEntity<CaptureObjectiveEntityDescriptor>(1312 + index, point);
        return point;
    }

    static T Part<T>() where T : Component { return new GameObject().AddComponent<T>(); }

    static Material[] Materials()
    {
        // Each side gets six materials, because the tests read slots 0 and 5 of the prop
        // renderer's materials.
        Material[] materials = new Material[6];
        for (int i = 0; i < 6; i++) materials[i] = new Material((Shader)null);
        return materials;
    }

    // The local side is team 1, and player 10 is on it.
    static BattleScene Scene(System.Action<GameObject> objects = null)
    {
        BattleScene scene = new BattleScene(objects, 0);
        scene.Build<ColliderSet>().Assign(Simulation.Hardware.Weapons.TargetType.Player, 1, 10);
        scene.Build<ColliderSet>().SetLock(1);
        return scene;
    }

    [Fact]
    public void TheHudShowsTheCapturePointTheVisibleLocalMachineOfTheSceneStandsIn()
    {
        GameObject machine = null;
        using BattleScene scene = Scene(context => machine = HudEngineTests.Machine(context, true, new Vector3(0f, 0f, 18f)));
        HUDBattleArenaWidget widget = Part<HUDBattleArenaWidget>();
        widget.sliderContainer = new GameObject();
        GuiScene.Set(widget, "healthBar", widget.gameObject.AddComponent<UIProgressBar>());
        GuiScene.Set(widget, "extraInfoLabel", widget.gameObject.AddComponent<UILabel>());
        scene.Build<HealthDisplayController>().SetWidget(widget);
        CapturePoint(scene, 2, new Vector3(0f, 0f, 20f), CaptureState.Defending);
        BattleScene.Run(3);
        Assert.True(widget.gameObject.activeSelf);
        // The machine at z 18 is 2 units from the point at z 20, which is within the point's
        // radius of 5, so the widget is expected to show.
        Assert.Equal("115433754", widget.GetComponent<UILabel>().text);

        // Hiding the local machine, with nothing else changed, is expected to hide the widget on
        // the next frame.
        machine.GetComponent<MachineImplementor>().visible = false;
        BattleScene.Run(1);
        Assert.False(widget.gameObject.activeSelf);
    }

    /// <summary>
    /// Each row gives an event, the attacking and defending teams, and the expected state and
    /// colour. A start by 10 reads as Capturing and a start by 20 as None. A lock with 10 defending
    /// reads as Defending. A stop by the defending side 20 reads as Contested. Completion by 10
    /// colours the point Ally, and completion by 20 colours it Enemy.
    /// </summary>
    [Theory]
    [InlineData((int)CaptureEvent.CaptureStarted, 10, 0, (int)CaptureState.Capturing, (int)TeamColor.NO_TEAM)]
    [InlineData((int)CaptureEvent.CaptureStarted, 20, 0, (int)CaptureState.None, (int)TeamColor.NO_TEAM)]
    [InlineData((int)CaptureEvent.CaptureLocked, 20, 10, (int)CaptureState.Defending, (int)TeamColor.NO_TEAM)]
    [InlineData((int)CaptureEvent.CaptureStoppedByDefenders, 10, 20, (int)CaptureState.Contested, (int)TeamColor.NO_TEAM)]
    [InlineData((int)CaptureEvent.CaptureCompleted, 10, 20, (int)CaptureState.None, (int)TeamColor.Ally)]
    [InlineData((int)CaptureEvent.CaptureCompleted, 20, 10, (int)CaptureState.None, (int)TeamColor.Enemy)]
    public void CaptureEventsSetThePointsStateFromTheLocalSidesPointOfView(int type, int attackers, int defenders, int state, int team)
    {
        using BattleScene scene = Scene();
        // The second point, at index 3, receives no event, so its unchanged Capturing state shows
        // that an event affects only the zone it names.
        CaptureObjectiveImplementor point = CapturePoint(scene, 2, Vector3.zero, CaptureState.Capturing), other = CapturePoint(scene, 3, Vector3.zero, CaptureState.Capturing);
        BattleScene.Run(1);
        CaptureEventArgs args = new CaptureEventArgs { teamBaseState = (CaptureEvent)type, zoneIndex = 2, attackingTeam = attackers, defendingTeam = defenders };
        scene.Build<Observable<CaptureEventArgs>>().Dispatch(ref args);
        Assert.Equal((CaptureState)state, point.GetState());
        Assert.Equal((TeamColor)team, point.visualTeam);
        Assert.Equal(CaptureState.Capturing, other.GetState());
    }

    [Fact]
    public void APointTakesItsSidesColoursAndFillAndAnimatesACompletedCapture()
    {
        using BattleScene scene = Scene();
        CaptureObjectiveImplementor point = CapturePoint(scene, 1, Vector3.zero, CaptureState.None, TeamColor.TEAM);
        BattleScene.Run(1);
        // A point owned by TEAM starts in the team colour blue, with the team material in slot 5
        // at a fill of 0.25.
        Assert.Equal(Color.blue, point.sphereRenderer.material.GetColor("NeutralColor"));
        Assert.Same(point.bluMaterials[5], point.propRenderer.materials[5]);
        Assert.Equal(0.25f, point.bluMaterials[5].GetFloat("_FillAmount"));

        CaptureEventArgs captured = new CaptureEventArgs { teamBaseState = CaptureEvent.CaptureCompleted, zoneIndex = 1, attackingTeam = 20 };
        scene.Build<Observable<CaptureEventArgs>>().Dispatch(ref captured);
        // Completion by attacking team 20 switches the plate colour, the particles and the slot 0
        // material to the enemy set, and sets the animator's done trigger.
        Assert.Equal(Color.red, point.plateFxRenderer.material.GetColor("_Fill"));
        Assert.Equal(Color.red, point.captureParticleSystem[0].startColor);
        Assert.Same(point.redMaterials[0], point.propRenderer.materials[0]);
        Assert.True(point.animator.IsTriggerSet(Animator.StringToHash("done")));

        ObjectiveVisualStateChange fill = new ObjectiveVisualStateChange { captureObjectiveEntityViewComponent = 1, capturePointFillAmount = 1f, capturePointMaxFillAmount = 4f };
        scene.Build<Observable<ObjectiveVisualStateChange>>().Dispatch(ref fill);
        Assert.Equal(1f, point.GetTopSpeed());
        // A fill of 1 out of a maximum of 4 is expected to read as 0.75, which is 1 − 1/4, on the
        // red slot 5 material. The top speed is expected to drop from 3 to 1.
        Assert.Equal(0.75f, point.redMaterials[5].GetFloat("_FillAmount"));
    }
}
