/*
 * Builds the elimination HUD from a prefab registered in the scene and checks the entity views the
 * builder puts in the entity database. The battle has four players, two per team, with the
 * logged-in "me" on team 1, so group 1 is the ally side and group 0 the enemy side throughout.
 * HudPrefab and BaseWidget assemble that prefab from icon templates, two base widgets whose bars
 * start at 0.3, a warning and a capture widget.
 */
using System.Linq;
using Simulation.Elimination.GUI;
using Svelto.Factories;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class EliminationHudBuilderTests
{
    [Fact]
    public void BuildsTheHudEntitiesAndOneIconPerPlayerOnItsSideWithTheCaptureWidgetHidden()
    {
        using GuiScene scene = new GuiScene();
        GuiScene.Login("me");
        // Players are listed out of team order, yet each side still gets sort indices 0 and 1.
        GuiScene.Battle(GuiScene.Player("e1", 7, 0), GuiScene.Player("me", 1, 1), GuiScene.Player("e2", 8, 0), GuiScene.Player("ally", 2, 1));
        IoCContainer container = new IoCContainer();
        container.Bind<IServiceHub>().AsSingle<GameServiceHub>();
        container.BindSelf<PlayerSession>();
        container.Bind<IGameObjectFactory>().AsInstance(scene);
        container.BindSelf<EliminationHudBuilder>();
        // Registered under a lookup-named key so that the builder's prefab request returns this
        // object.
        scene.Prefab(StringLookup.Get(115415266), HudPrefab(scene));

        container.Build<EliminationHudBuilder>().BuildHud(scene.Root.GenerateEntityFactory());
        GuiScene.Frames();

        Svelto.ECS.IEntityViewsDB db = scene.Root.entityViewsDB;
        EliminationHud hud = scene.lastBuilt.GetComponent<EliminationHud>();
        Assert.Same(hud, db.QueryEntityViews<EliminationHudEntityView>()[0].visibleElement);
        // The ally widget lands in group 1 and the enemy widget in group 0, matching the logged-in
        // player's team.
        Assert.Same(hud.allyBaseStats, db.QueryGroupedEntityViews<EliminationBaseProgressWidgetEntityView>(1)[0].physicsState);
        Assert.Same(hud.enemyBaseStats, db.QueryGroupedEntityViews<EliminationBaseProgressWidgetEntityView>(0)[0].physicsState);
        // BaseWidget set this bar to 0.3, and it reads 1 after building.
        Assert.Equal(1f, hud.allyBaseStats.GetComponent<UISprite>().fillAmount);
        Assert.Equal(new[] { 0, 1 }, db.QueryGroupedEntityViews<EliminationRobotIconEntityView>(1).Select(v => v.sortOrder.sortIndex));
        Assert.Equal(new[] { 0, 1 }, db.QueryGroupedEntityViews<EliminationRobotIconEntityView>(0).Select(v => v.sortOrder.sortIndex));
        Assert.All(db.QueryEntityViews<EliminationRobotIconEntityView>(), v => Assert.True(v.aliveState.alive));
        Transform enemyTable = hud.enemyRobotIconTemplate.transform.parent;
        // The enemy table has three children: the template, which stays inactive, and the two
        // enemy icons.
        Assert.Equal(3, enemyTable.childCount);
        Assert.False(hud.enemyRobotIconTemplate.activeSelf);
        Assert.Equal(0, enemyTable.GetChild(0).GetComponent<EliminationRobotIcon>().sortIndex);
        Assert.Same(hud.enemyAttackWarning, db.QueryEntityViews<EnemyAttackWarningEntityView>()[0].visibleElement);
        EliminationCaptureWidgetEntityView capture = db.QueryEntityViews<EliminationCaptureWidgetEntityView>()[0];
        Assert.False(capture.visibleElement.shown);
        Assert.Equal(0f, capture.physicsState.progress);
        // The capture widget starts hidden with zero progress, with 1 as this player's team and 0
        // as the enemy's.
        Assert.Equal((1, 0), (capture.damageState.myTeam, capture.damageState.enemyTeam));
    }

    static GameObject HudPrefab(GuiScene scene)
    {
        GameObject root = scene.Make("elimination hud");
        EliminationHud hud = root.AddComponent<EliminationHud>();
        GuiScene.Set(hud, "rootPanel", root.AddComponent<UIPanel>());
        hud.allyRobotIconTemplate = scene.Add<EliminationRobotIcon>("ally icon", scene.Add<UITable>("allies", root).gameObject).gameObject;
        hud.enemyRobotIconTemplate = scene.Add<EliminationRobotIcon>("enemy icon", scene.Add<UITable>("enemies", root).gameObject).gameObject;
        hud.allyBaseStats = BaseWidget(scene, root);
        hud.enemyBaseStats = BaseWidget(scene, root);
        hud.enemyAttackWarning = scene.Add<EliminationHudWarning>("warning", root);
        hud.captureWidget = scene.Add<EliminationHudCaptureWidget>("capture", root);
        // The capture progress bar is a sprite on the widget's own object, assigned through its
        // private field.
        GuiScene.Set(hud.captureWidget, "_progressBar", hud.captureWidget.gameObject.AddComponent<UISprite>());
        return root;
    }

    /// <summary>
    /// Returns a widget whose bar starts at 0.3, so the HUD test can detect that building changes
    /// it.
    /// </summary>
    static EliminationTeamBaseProgressWidget BaseWidget(GuiScene scene, GameObject root)
    {
        EliminationTeamBaseProgressWidget widget = scene.Add<EliminationTeamBaseProgressWidget>("base", root);
        UISprite bar = widget.gameObject.AddComponent<UISprite>();
        bar.fillAmount = 0.3f;
        GuiScene.Set(widget, "_progressBar", bar);
        return widget;
    }
}
