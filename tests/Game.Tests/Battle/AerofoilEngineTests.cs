/*
 * Builds a machine of 400 initial mass with aerofoil parts in a battle scene, runs frames and
 * checks the figures the movement implementor derives from those parts. AddFoil attaches a wing
 * part and sets its carry and mass limits, then uses MachineScene.Set to write its private speed
 * fields; Set returns its target, so the calls chain. Plane is passed as the BattleScene
 * constructor's callback, which fills in machine and plane, so the tests use both only after the
 * scene is built.
 */
using Simulation.Hardware.Movement;
using Simulation.Hardware.Movement.Aerofoil;
using UnityEngine;
using Xunit;

public class AerofoilEngineTests
{
    // A wing of 50 carry for machines of 200 to 600 mass, whose bank and thrust speeds are 1 light and 3 heavy.
    static MachinePartImplementor AddFoil(BattleScene scene, GameObject machine, Vector3 position, Vector3 euler)
    {
        MachinePartImplementor foil = MachineScene.Part<AerofoilPartEntityDescriptor>(scene, machine, position, ItemCategory.Wing, typeof(AerofoilImplementor));
        foil.transform.rotation = Quaternion.Euler(euler);
        foil.maxCarryMass = 50f;
        foil.lightMachineMass = 200f;
        foil.heavyMachineMass = 600f;
        AerofoilImplementor speeds = foil.GetComponent<AerofoilImplementor>();
        foreach (string speed in new[] { "_bankSpeed", "_thrust" })
            MachineScene.Set(MachineScene.Set(speeds, speed + "Light", 1f), speed + "Heavy", 3f);
        return foil;
    }

    // A machine of 400 initial mass with its aerofoil settings.
    static MachineMovementImplementor Plane(GameObject context, out GameObject machine)
    {
        machine = MachineScene.Machine(context);
        return MachineScene.Set(machine.GetComponent<MachineMovementImplementor>(), "_initialMass", 400f);
    }

    [Fact]
    public void SortsFoilsIntoRolesAndTurnsTheirMassAndSpeedsIntoMachineRatiosAndAverages()
    {
        GameObject machine = null;
        MachineMovementImplementor plane = null;
        using BattleScene scene = new BattleScene(context => plane = Plane(context, out machine));
        AddFoil(scene, machine, new Vector3(-2f, 0f, 1f), new Vector3(0f, 0f, 90f));
        AddFoil(scene, machine, new Vector3(2f, 0f, 1f), new Vector3(0f, 0f, 90f));
        AddFoil(scene, machine, new Vector3(0f, 0f, -3f), new Vector3(0f, -90f, 0f));
        BattleScene.Run(2);

        // Carry is turned into mass through gravity: if its magnitude is 9.81, 50 × 14.81 / 9.81 ≈
        // 75.48, and the two lift foils give a ratio of about 2 × 75.48 / 400 ≈ 0.377.
        float foilMass = 50f * 14.81f / Physics.gravity.magnitude;
        float ratio = 2f * foilMass / 400f;
        // The two foils rolled 90° about z count as lift and the one turned −90° about y counts as
        // stopper; none is a rudder.
        Assert.Equal(3, plane.numAerofoils);
        Assert.Equal(ratio, plane.liftCapacityRatio, 4);
        Assert.Equal(foilMass / 400f, plane.stopperCapacityRatio, 4);
        Assert.Equal(0f, plane.rudderCapacityRatio);
        Assert.Equal(2f * ratio, plane.avgBankSpeed, 4);
        // A mass of 400 lies halfway between 200 and 600, so the light and heavy speeds of 1 and 3
        // average to 2; bank speed is then scaled by the lift ratio.
        Assert.Equal(2f, plane.avgThrust, 4);
        Assert.Equal(2f, plane.barrelOffset, 4);
        // This is the mean position of the lift foils: (−2,0,1) and (2,0,1) give (0,0,1).
        Assert.Equal(new Vector3(0f, 0f, 1f), plane.lateralForceOffset);
        // The drag parameters are 0.05, then the lift, rudder and stopper ratios, each of the last
        // three times 5.
        Assert.Equal(new[] { 0.05f, ratio * 5f, 0f, foilMass / 400f * 5f }, plane.aDragParams);
        Assert.False(plane.updateRequired);
    }

    [Fact]
    public void LeavesDisabledFoilsOutAndTurnsCameraAngleAndClimbIntoInput()
    {
        GameObject machine = null;
        MachineMovementImplementor plane = null;
        using BattleScene scene = new BattleScene(context => plane = Plane(context, out machine));
        MachinePartImplementor left = AddFoil(scene, machine, new Vector3(-2f, 0f, 1f), new Vector3(0f, 0f, 90f));
        AddFoil(scene, machine, new Vector3(2f, 0f, -1f), new Vector3(0f, 0f, 90f));
        BattleScene.Run(2);
        // Lift foils at (−2,0,1) and (2,0,−1) average to zero.
        Assert.Equal(Vector3.zero, plane.lateralForceOffset);

        // Once the left foil is disabled, the next frame counts only the right one, so the offset
        // becomes its position.
        left.isPartDisabled.value = true;
        // A camera angle of 45 gives a side input of −0.5. A camera forward of (0,1,1) pitches up
        // by 45° and the body moves at 0.5, so the expected climb is 0.5 × 0.7071 × 1.35 + 0.15 ≈
        // 0.627.
        MachineScene.Set(MachineScene.Set(MachineScene.Set(plane, "_aerofoilInputEnabled", true), "_applyPitch", true), "_cameraHorizontalAngle", 45f);
        MachineScene.Set(plane, "_cameraForward", new Vector3(0f, 1f, 1f).normalized);
        machine.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0.5f);
        BattleScene.Run(1);
        Assert.Equal(1, plane.numAerofoils);
        Assert.Equal(new Vector3(2f, 0f, -1f), plane.lateralForceOffset);
        Assert.Equal(-0.5f, plane.aerofoilInput.x, 4);
        Assert.Equal(0.5f * Mathf.Sqrt(0.5f) * 1.35f + 0.15f, plane.aerofoilInput.y, 4);
    }
}
