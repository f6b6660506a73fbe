/*
 * Each machine view added has its mech legs and plain leg cubes looked up under its rigidbody, and
 * a machine with neither is skipped. Otherwise its legs go into a new driver and its leg cubes
 * into a sound player when there are any. Two loops then start, one stepping the driver's physics
 * and one advancing its legs and sounds each frame. Both loops check the shared id set every tick,
 * so taking the id out in Remove is what ends them.
 */
using System.Collections;
using System.Collections.Generic;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Tasks;
using UnityEngine;

namespace Simulation.Hardware
{
    /// <summary>
    /// Finds the leg motor of each machine added: its mech legs get a leg driver (steered through the
    /// input provider on the local player's machine) stepped each physics step and each frame, and
    /// its leg cubes a sound player, until the machine is removed.
    /// </summary>
    internal sealed class MachineMotorDetectionEngine : SingleEntityViewEngine<MachineOwnerView>
    {
        /// <summary>
        /// Ids of machines whose loops are running; membership is the loops' only stop signal.
        /// </summary>
        readonly HashSet<int> _machines = new HashSet<int>();

        [Inject] internal InputProvider inputProvider { private get; set; }
        [Inject] internal ConfigData config { private get; set; }

        protected override void Add(MachineOwnerView machine)
        {
            Rigidbody body = machine.rigidBody.rb;
            CubeMechLeg[] legs = body.GetComponentsInChildren<CubeMechLeg>();
            List<CubeLeg> soundLegs = new List<CubeLeg>(body.GetComponentsInChildren<CubeLeg>());
            // Returning here leaves the id out of the set, so a later Remove of this machine finds
            // nothing to take out.
            if (legs.Length == 0 && soundLegs.Count == 0)
                return;

            IDefinitionProvider input = body.GetComponent<IDefinitionProvider>();
            // With no definition provider on the body, the driver is built with null data.
            DataDefinition data = input != null ? input.GetDefinition() : null;
            CubeMechLegDriver driver = machine.machineOwner.ownedByMe
                ? new CubeMechLegDriver(body, config, data, inputProvider)
                : new CubeMechLegDriver(body, config, data);
            for (int i = 0; i < legs.Length; i++)
                driver.OnLegAdded(legs[i]);
            driver.EnterActiveMode();

            CubeLegSoundPlayer sounds = null;
            if (soundLegs.Count > 0)
            {
                sounds = new CubeLegSoundPlayer(body.gameObject);
                for (int i = 0; i < soundLegs.Count; i++)
                    sounds.OnLegAdded(soundLegs[i]);
            }

            // The id goes in before the loops are scheduled, or their first check would end them
            // at once.
            _machines.Add(machine.ID);
            TaskRunner.Instance.RunOnSchedule(StandardSchedulers.physicScheduler, StepPhysics(machine.ID, driver));
            TaskRunner.Instance.RunOnSchedule(StandardSchedulers.updateScheduler, AdvanceLegs(machine.ID, driver, sounds, soundLegs));
        }

        protected override void Remove(MachineOwnerView machine)
        {
            _machines.Remove(machine.ID);
        }

        IEnumerator StepPhysics(int machineId, CubeMechLegDriver driver)
        {
            while (_machines.Contains(machineId))
            {
                driver.StepPhysics(Time.fixedDeltaTime);
                yield return null;
            }
        }

        IEnumerator AdvanceLegs(int machineId, CubeMechLegDriver driver, CubeLegSoundPlayer sounds, List<CubeLeg> soundLegs)
        {
            while (_machines.Contains(machineId))
            {
                driver.AdvanceLegs(Time.deltaTime);
                if (sounds != null)
                    sounds.UpdateLegs(soundLegs);
                yield return null;
            }
            // Sound stops once, after the machine's id has left the set.
            if (sounds != null)
                sounds.StopSound();
        }
    }
}
