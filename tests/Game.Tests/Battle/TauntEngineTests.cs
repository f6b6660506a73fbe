using System.Collections.Generic;
using ExitGames.Client.Photon;
using Simulation.Hardware;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class TauntEngineTests
{
    sealed class Machine : IMachineOwnerComponent, IRigidBodyComponent, ITauntTriggerComponent
    {
        public bool ownedByMe { get; }
        public bool ownedByAi { get; }
        public int ownerMachineId { get; } = 9;
        public int ownerTeamId { get; }
        public Rigidbody rb { get; } = new GameObject().AddComponent<Rigidbody>();
        public DispatchOnSet<bool> __naab4e5897ce3c475cd408fcd() { return new DispatchOnSet<bool>(); }
    }

    [Fact]
    public void ARemoteTauntShowsTheGroupsPooledMaskOnTheSendersMachineWithItsSound()
    {
        PhotonRequestChannel.Instance.peer.RegisterAnswer(189, new OperationResponse { OperationCode = 189, Parameters = new Dictionary<byte, object> {
            [16] = new Dictionary<string, string> { ["grin"] = "maskPrefab" }, [17] = new Dictionary<string, string> { ["grin"] = "maskSound" } } });
        dna taunts = new dna();
        HudPrefabs prefabs = new HudPrefabs();
        TauntEngine engine = new TauntEngine(prefabs, new RepositoryServiceImpl(), new ServiceRequestFactoryImpl(), new Taunts.TauntMaskHelper(), new GameObjectPool(), new EventQueue(), new TauntObserver(taunts));
        using BattleRoot battle = new BattleRoot(engine);
        Machine machine = new Machine();
        battle.factory.BuildEntity(9, BattleRoot.Views(typeof(FuelView)), machine);
        engine.OnFrameworkInitialized();
        BattleRoot.Run(4);
        PhotonRequestChannel.Instance.peer.RemoveAnswer(189);
        Assert.Equal("maskPrefab", prefabs.built.name);

        TauntEventData unknown = new TauntEventData { zkl = 5, zkm = "grin" };
        taunts.Dispatch(ref unknown);
        TauntEventData taunt = new TauntEventData { zkl = 9, zkm = "grin", zkn = new Vector3(0f, 2f, 0f), zko = Quaternion.identity };
        taunts.Dispatch(ref taunt);
        Assert.Equal(1, machine.rb.transform.childCount);
        Transform mask = machine.rb.transform.GetChild(0);
        Assert.True(mask.gameObject.activeSelf);
        Assert.Equal(new Vector3(0f, 2f, 0f), mask.localPosition);
        Fabric.PostedEvent sound = Fabric.EventManager.Instance.PostedEvents[Fabric.EventManager.Instance.PostedEvents.Count - 1];
        Assert.Equal("maskSound", sound.EventName);
        Assert.Same(mask.gameObject, sound.ParentGameObject);
        engine.OnFrameworkDestroyed();
    }
}
