/*
 * Tests the elimination HUD that the team engine drives. Two capture bases, for teams 0 and 1, are
 * built in the scene. BuildHud hands a hand-built HUD prefab to the HUD builder through Resources.
 * Events reach the HUD either from the server or by invoking the event registry's per-team
 * handlers. Because the local player is on team 0, team 1's base is the enemy base. The checks
 * cover the capture progress on each base widget, the attack warning, and the capture hint's
 * visibility and label.
 */
using System;
using System.Collections;
using RCNetwork.Events;
using Simulation.Elimination.GUI;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class TeamEngineTests
{
    // A team base of the scene: the program's holder and implementor.
    static CaptureBaseImplementor Base(GameObject context, int team, bool immortal)
    {
        CaptureBaseImplementor teamBase = BattleScene.Add(context, "base", typeof(CaptureBaseEntityDescriptorHolder), typeof(CaptureBaseImplementor)).GetComponent<CaptureBaseImplementor>();
        GuiScene.Set(teamBase, "_teamId", team);
        GuiScene.Set(teamBase, "_immortal", immortal);
        return teamBase;
    }

    static GameObject Child(GameObject parent, params Type[] components)
    {
        return BattleScene.Add(parent, "child", components);
    }

    /// <summary>
    /// Creates a child holding T and, for each (field, type) pair, adds a component of that type to
    /// the same child and stores it in T's named field.
    /// </summary>
    static T Widget<T>(GameObject root, params (string field, Type type)[] parts) where T : Component
    {
        GameObject go = Child(root, typeof(T));
        foreach ((string field, Type type) in parts) GuiScene.Set(go.GetComponent<T>(), field, go.AddComponent(type));
        return go.GetComponent<T>();
    }

    // The engine's part: the elimination HUD prefab, which the program's HUD builder builds; the local player is
    // user 0 (as the friend list's answer, which no server gives here, would say), so its team is 0.
    static EliminationHud BuildHud(BattleScene scene)
    {
        // The root's name is both the Resources key for the prefab and the base of the clone's
        // name, "(Clone)" appended, that the lookup below finds.
        GameObject root = new GameObject(StringLookup.Get(115415266));
        EliminationHud hud = root.AddComponent<EliminationHud>();
        hud.allyRobotIconTemplate = Child(Child(root, typeof(UITable)));
        hud.enemyRobotIconTemplate = Child(Child(root, typeof(UITable)));
        (string, Type)[] baseParts = { ("_progressBar", typeof(UISprite)), ("_progressLabel", typeof(UILabel)), ("_animationComponent", typeof(Animation)), ("_segmentParticleEffect", typeof(ParticleSystem)) };
        hud.allyBaseStats = Widget<EliminationTeamBaseProgressWidget>(root, baseParts);
        hud.enemyBaseStats = Widget<EliminationTeamBaseProgressWidget>(root, baseParts);
        hud.enemyAttackWarning = Widget<EliminationHudWarning>(root);
        hud.captureWidget = Widget<EliminationHudCaptureWidget>(root, ("_progressBar", typeof(UISprite)), ("_stateLabel", typeof(UILabel)));
        Resources.Add(root.name, root);
        GuiScene.Set(scene.Build<PlayerSession>(), "userId", 0u);
        // The builder instantiates the prefab. The HUD returned is the live clone, not the
        // template root.
        scene.Build<EliminationHudBuilder>().BuildHud(scene.Build<IEntityFactory>());
        return HostStart.Live(root.name + "(Clone)").GetComponent<EliminationHud>();
    }

    // A base event of the team, as the registry's listeners hear it.
    static void Raise(BattleScene scene, string handlers, int team)
    {
        ((Delegate)((IDictionary)BattleScene.Field(scene.Build<EventRegistry>(), handlers))[team]).DynamicInvoke();
    }

    [Fact]
    public void TheServersCaptureProgressGoesToItsTeamsBaseWidgetAndTheLocalTeamsBeamShowsItsWarning()
    {
        using BattleScene scene = new BattleScene(context => { Base(context, 0, false); Base(context, 1, false); });
        EliminationHud hud = BuildHud(scene);
        // The payload names team 1 first. Its widget shows 0.37 as progress and 63% as its label,
        // that is 100 − 37.
        CombatTests.FromServer(scene, NetworkEvent.CaptureProgress, new object[] { 1, 0.5f, 0.37f });
        BattleScene.Run(2);
        Assert.Equal(0.37f, hud.enemyBaseStats.progress, 4);
        Assert.Equal("63%", hud.enemyBaseStats.GetComponent<UILabel>().text);
        // Team 0's widget is untouched: progress 0 and label 100%.
        Assert.Equal(0f, hud.allyBaseStats.progress);
        Assert.Equal("100%", hud.allyBaseStats.GetComponent<UILabel>().text);

        // Rewind on team 0 and play on team 1 leave the warning hidden; only play on the local
        // team 0 shows it.
        Raise(scene, "_rewindAnimation", 0);
        Assert.False(hud.enemyAttackWarning.shown);
        Raise(scene, "_playAnimation", 1);
        Assert.False(hud.enemyAttackWarning.shown);
        Raise(scene, "_playAnimation", 0);
        Assert.True(hud.enemyAttackWarning.shown);
    }

    [Fact]
    public void TheBaseHintShowsInsideEnemyBasesOrImmortalOwnBasesWithTheRightLabel()
    {
        CaptureBaseImplementor own = null;
        using BattleScene scene = new BattleScene(context => { own = Base(context, 0, false); Base(context, 1, false); });
        EliminationHud hud = BuildHud(scene);
        UILabel label = hud.captureWidget.GetComponent<UILabel>();
        void Enter(int team) { GuiScene.Raise(scene.Build<EventRegistry>(), "_baseStateChanged", team, true); }
        hud.captureWidget.lastDamagedTime = -10f;
        BattleScene.Run(1);
        // Entering enemy base 1 shows the hint after one step.
        Enter(1);
        BattleScene.Run(1);
        Assert.True(hud.captureWidget.shown);
        Assert.Equal("115433743", label.text);

        // Entering the own, mortal base hides the hint. Making that base immortal shows it again
        // after one step, with a different label.
        Enter(0);
        BattleScene.Run(1);
        Assert.False(hud.captureWidget.shown);
        GuiScene.Set(own, "_immortal", true);
        BattleScene.Run(1);
        Assert.True(hud.captureWidget.shown);
        Assert.Equal("115433754", label.text);

        Enter(1);
        // A warning on team 1 while inside its base changes the label after one step.
        Raise(scene, "_warning", 1);
        BattleScene.Run(1);
        Assert.Equal("115415262", label.text);
    }
}
