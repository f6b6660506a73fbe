/*
 * Feeds taunt events through the scene's taunt observable and checks that each one shows the
 * taunt's mask on the sender's machine and plays its sound there. The prefab and sound names for
 * the "grin" taunt come from a canned answer registered on the request channel's peer for the
 * taunts-data operation. The prefab itself is placed in Resources. The finally block removes the
 * answer so later tests do not receive it.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Simulation.Hardware;
using UnityEngine;
using Xunit;

public class TauntEngineTests
{
    // No first-commit line hears the game server's taunt event, so the taunts are given to the
    // observable that the root hands the taunt engine.
    [Fact]
    public void RemoteTauntsShowTheGroupsPooledMasksOnTheSendersMachineEachMaskOnce()
    {
        byte taunts = (byte)WebServicesOperationCode.TauntsData;
        PhotonRequestChannel.Instance.peer.RegisterAnswer(taunts, new OperationResponse { Parameters = new Dictionary<byte, object> {
            [(byte)WebServicesParameterCode.TauntPrefabs] = new Dictionary<string, string> { ["grin"] = "maskPrefab" },
            [(byte)WebServicesParameterCode.TauntSounds] = new Dictionary<string, string> { ["grin"] = "maskSound" } } });
        Resources.Add("maskPrefab", new GameObject("maskPrefab"));
        MachineCombatImplementor machine = null;
        try
        {
            using BattleScene scene = new BattleScene(context => machine = CombatTests.Machine(context), 6);
            Assert.Null(GameObject.Find("maskPrefab"));
            // Sender id 5 matches no machine, so this taunt adds nothing: after the loop the
            // machine has exactly the two masks from the loop.
            TauntEventData unknown = new TauntEventData { zkl = 5, zkm = "grin" };
            scene.Build<TauntObservable>().Dispatch(ref unknown);
            for (int i = 0; i < 2; i++)
            {
                TauntEventData taunt = new TauntEventData { zkl = machine.gameObject.GetInstanceID(), zkm = "grin", zkn = new Vector3(0f, 2f, i), zko = Quaternion.identity };
                scene.Build<TauntObservable>().Dispatch(ref taunt);
                // Each taunt adds a new child at index i, so the second taunt gets its own mask
                // rather than moving the first. The mask's local position is the taunt's offset.
                Transform mask = machine.transform.GetChild(i);
                Assert.Equal("maskPrefab", mask.name);
                Assert.True(mask.gameObject.activeSelf);
                Assert.Equal(new Vector3(0f, 2f, i), mask.localPosition);
                Fabric.PostedEvent sound = Fabric.EventManager.Instance.PostedEvents[Fabric.EventManager.Instance.PostedEvents.Count - 1];
                Assert.Equal("maskSound", sound.EventName);
                // The sound is posted on the mask object itself, not on the machine.
                Assert.Same(mask.gameObject, sound.ParentGameObject);
            }
            Assert.Equal(2, machine.transform.childCount);
        }
        finally
        {
            PhotonRequestChannel.Instance.peer.RemoveAnswer(taunts);
        }
    }
}
