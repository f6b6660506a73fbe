/*
 * Checks that a machine camera's spot range follows the map's visibility. A helper builds a map
 * object whose fog settings give each visibility band its own spot distance, and the test sets the
 * map's visibility, steps the scene and reads the camera's range. The range stays 0 while the map
 * still reports its default visibility. Once that flag is cleared, the range takes the band's
 * distance, 150 for Poor.
 */
using EventSystem.DataStructures;
using Simulation.BattleArena;
using Simulation.GraphicsSettings.Entities;
using Simulation.GraphicsSettings.Implementors;
using Simulation.Sight;
using UnityEngine;
using Xunit;

public class MapVisibilityTests
{
    // A map object as the scene carries it: its holder and settings, with spot distances of 300, 150 and 50.
    static MapSettingsImplementor Map(GameObject parent)
    {
        GameObject map = BattleScene.Add(parent, "map", typeof(MapSettingsEntityDescriptorHolder), typeof(Animator), typeof(MapSettingsImplementor));
        FogGraphicsSettings fog = new FogGraphicsSettings();
        // Each band field gets its own settings object, so the three distances stay separate
        // instead of sharing one instance.
        foreach ((string band, float distance) in new[] { ("_goodVisibility", 300f), ("_poorVisibility", 150f), ("_veryPoorVisibility", 50f) })
        {
            FogVisibilitySettings settings = new FogVisibilitySettings();
            GuiScene.Set(settings, "_spotDistance", distance);
            GuiScene.Set(fog, band, settings);
        }
        GuiScene.Set(map.GetComponent<MapSettingsImplementor>(), "_fogGraphicsSettings", fog);
        return map.GetComponent<MapSettingsImplementor>();
    }

    [Fact]
    public void AMachineCamerasSpotRangeWaitsForTheMapsVisibilityAndTakesItsBand()
    {
        MapSettingsImplementor map = null;
        MachineSpotterImplementor camera = null;
        using BattleScene scene = new BattleScene(context =>
        {
            map = Map(context);
            camera = BattleScene.Add(context, "camera", typeof(MachineSpotterEntityDescriptorHolder), typeof(Camera), typeof(MachineSpotterImplementor)).GetComponent<MachineSpotterImplementor>();
        });
        // VeryPoor is set, but the map is still flagged as default visibility, so after two steps
        // the range is 0, not the band's 50.
        map.mapVisibility.value = MapVisibility.VeryPoor;
        BattleScene.Run(2);
        Assert.Equal(0f, camera.spotRange);

        map.mapVisibility.value = MapVisibility.Poor;
        // Only with the default flag cleared does the next step copy the Poor band's distance into
        // the camera.
        map.isDefaultVisibility = false;
        BattleScene.Run(1);
        Assert.Equal(150f, camera.spotRange);
    }
}
