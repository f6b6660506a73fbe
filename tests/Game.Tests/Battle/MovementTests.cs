using EventSystem.DataStructures;
using Simulation.BattleArena;
using Simulation.GraphicsSettings.Entities;
using Simulation.GraphicsSettings.Implementors;
using Simulation.Hardware.Movement.Hovers;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class MovementTests
{
    [Fact]
    public void TheMachinesInputDrivesItsHoversWithTheStatsOfItsParts()
    {
        GameObject machine = null;
        using BattleScene scene = new BattleScene(context => machine = MachineScene.Machine(context));
        MachineScene.Hover(scene, machine, 2f, 2f);
        ControlVectors input = machine.GetComponent<ControlVectors>();
        input.GetDefinition().forwardAxis = 1f;
        Rigidbody body = machine.GetComponent<Rigidbody>();
        body.velocity = new Vector3(0f, 0f, 2f);
        BattleScene.Run(3);

        // Held forwards: no brake on the forwards speed.
        Assert.Equal(2f, body.velocity.z);

        input.GetDefinition().forwardAxis = 0f;
        BattleScene.Run(1);
        // Released: braked with the hover's lateral damping, 2 * 2 * 2 for a 0.02 s step.
        Assert.Equal(2f - 8f * 0.02f, body.velocity.z, 4);
    }

    [Fact]
    public void SpottersTakeTheSpotRangeOfTheMapsVisibilityOnceItIsSet()
    {
        GameObject map = null, spotter = null;
        using BattleScene scene = new BattleScene(context =>
        {
            map = BattleScene.Add(context, "map", typeof(MapSettingsEntityDescriptorHolder), typeof(MapSettingsImplementor));
            spotter = BattleScene.Add(context, "spotter", typeof(GenericEntityDescriptorHolder<SpotterDescriptor>), typeof(SpotterStructureImplementor));
            FogGraphicsSettings fog = new FogGraphicsSettings();
            MachineScene.Set(fog, "_goodVisibility", new FogVisibilitySettings());
            MachineScene.Set(map.GetComponent<MapSettingsImplementor>(), "_fogGraphicsSettings", fog);
        });
        SpotterStructureImplementor spot = spotter.GetComponent<SpotterStructureImplementor>();
        Assert.Equal(0f, spot.spotRange);

        // Set as the voting screen after the battle sets it.
        MapSettingsImplementor visibility = map.GetComponent<MapSettingsImplementor>();
        visibility.mapVisibility.value = MapVisibility.Good;
        visibility.isDefaultVisibility = false;
        BattleScene.Run(2);
        Assert.Equal(216f, spot.spotRange);
    }
}
