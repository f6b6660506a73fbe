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
}
