using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Tasks;
using UnityEngine;
using Xunit;

public class StartTests
{
    // Under the context it is injected by the root, as every MonoBehaviour of the scene.
    sealed class Probe : MonoBehaviour
    {
        [Inject] internal InputProvider Input { get; set; }
    }

    [Fact]
    public void TheContextComposesTheRootTicksItAndHandsItsEnginesTheSceneEntities()
    {
        var before = new HashSet<GameObject>(FrameLoop.GameObjects());
        int enginesBefore = EnginesRoot.totalEnginesAdded;
        Camera camera = new GameObject("Camera").AddComponent<Camera>();
        camera.tag = "MainCamera";
        camera.transform.rotation = Quaternion.Euler(30f, 90f, 0f);
        GameObject context = new GameObject("GameContext");
        Probe probe = new GameObject("Probe").AddComponent<Probe>();
        probe.transform.SetParent(context.transform);
        GameObject weaponObject = new GameObject("Weapon");
        weaponObject.transform.SetParent(context.transform);
        weaponObject.AddComponent<GameEntityDescriptorHolder>();
        WeaponImplementor weapon = weaponObject.AddComponent<WeaponImplementor>();
        weapon.powerUpgradeDamageMultiplier = 0f;
        try
        {
            context.AddComponent<GameContext>();
            FrameLoop.Run(3, 1f / 60f);

            Assert.True(EnginesRoot.totalEnginesAdded > enginesBefore + 100);
            // The ticked input provider follows the main camera's heading on the ground plane.
            Assert.True(Vector3.Distance(Vector3.right, probe.Input.forwardsDirection()) < 1e-4f);
            // WeaponPowerUpgradeEngine got the entity: a weapon that cannot be upgraded deals 1x.
            Assert.Equal(1f, weapon.powerUpgradeDamageMultiplier);
        }
        finally
        {
            HostStart.Drain();
            Object.Destroy(context);
            StandardSchedulers.StopSchedulers();
            foreach (GameObject go in FrameLoop.GameObjects())
                if (!before.Contains(go) && go.GetComponent<RunnerBehaviour>() == null) Object.Destroy(go);
        }
    }
}
