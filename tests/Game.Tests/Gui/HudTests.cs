/*
 * Two HUD checks. The altimeter writes its scaled height as text and turns its own object on and
 * off. The two gravity HUD factories clone their prefabs through the scene and register entities
 * whose views write into the clone's label.
 */
using Simulation.Elimination.GUI;
using UnityEngine;
using Xunit;

public class HudTests
{
    [Fact]
    public void AltimeterShowsTheScaledHeightInItsFormatAndItsVisibilityOnItsObject()
    {
        using GuiScene scene = new GuiScene();
        AltimeterHud hud = scene.Add<AltimeterHud>("altimeter");
        hud.speedText = scene.Add<UILabel>("height", hud.gameObject);
        hud.stringFormat = "0.0";
        hud.unitMultiplier = 3.28f;

        hud.displayedHeight = 120f;
        hud.isShown = false;

        // 120 × 3.28 = 393.6, shown with one decimal as "393.6".
        Assert.Equal((120f * 3.28f).ToString("0.0"), hud.speedText.text);
        Assert.False(hud.gameObject.activeSelf);
    }

    [Fact]
    public void TestModeGravityHudFactoriesBuildAnEntityWhoseViewWritesTheBuiltHudsLabel()
    {
        using GuiScene scene = new GuiScene();
        GameObject simulationHud = scene.Make("simulation hud");
        GuiScene.Set(simulationHud.AddComponent<Simulation.GUI.TestModeGravityHudImplementor>(), "gravityValueLabel", scene.Add<UILabel>("value", simulationHud));
        GameObject eventHud = scene.Make("event hud");
        GuiScene.Set(eventHud.AddComponent<Game.GUI.EventSystem.Implementors.TestModeGravityHudImplementor>(), "gravityValueLabel", scene.Add<UILabel>("value", eventHud));
        // The simulation factory looks its prefab up under a name from the string lookup, and the
        // event-system factory looks its prefab up under a literal name.
        scene.Prefab(StringLookup.GetString(115392243), simulationHud);
        scene.Prefab("TestModeGravityHud", eventHud);

        // lastBuilt is read right after each Build because the second Build overwrites it.
        new Simulation.GUI.HudTestModeGravityFactory(scene, scene.Root.GenerateEntityFactory()).Build();
        GameObject builtSimulationHud = scene.lastBuilt;
        new EventSystem.GUI.HudTestModeGravityFactory(scene, scene.Root.GenerateEntityFactory()).Build();
        GameObject builtEventHud = scene.lastBuilt;
        // One frame lets the scheduler submit the new entities so the queries below can find them
        // by the clone's instance id.
        GuiScene.Frames();

        scene.Root.entityViewsDB.QueryEntityView<Simulation.GUI.GravityHudEntityView>(builtSimulationHud.GetInstanceID()).gravityHudView.gravityValueLabelText = "9.8";
        scene.Root.entityViewsDB.QueryEntityView<EventSystem.GUI.TestModeGravityHudEntityView>(builtEventHud.GetInstanceID()).testModeGravityHud.gravityValueLabelText = "1.6";
        Assert.Equal("9.8", builtSimulationHud.GetComponentInChildren<UILabel>().text);
        Assert.Equal("1.6", builtEventHud.GetComponentInChildren<UILabel>().text);
        // The prefab's own label stays empty, which shows the entity views point at the clones and
        // not at the prefabs.
        Assert.Equal("", simulationHud.GetComponentInChildren<UILabel>().text);
    }
}
