/*
 * Reacts to each machine-destroyed notification by running a coroutine that removes the machine's
 * entities and then, a tick later, rebuilds the same machine slot under AI control. The rebuild
 * unregisters the machine from the weapon and machine tickers and destroys its remote ticker
 * component. It then swaps in AI input, changes layers, re-registers the machine on the map and
 * runs a spawn command with the team and ownership read before removal.
 */
using System.Collections;
using Svelto.Command;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Observer;
using Svelto.Tasks;
using UnityEngine;

internal sealed class MachineDestroyEngine : IQueryingEntityViewEngine
{
	private readonly MachineDestroyedObserver _observer;

	private readonly IEntityFunctions _entityFunctions;

	private readonly MachineMapService _machineMapService;

	private readonly ICommandFactory _commandFactory;

	private readonly IPlayerIdentityMap _playerIdentityMap;

	private readonly IPlayerDirectory _playerDirectory;

	private readonly WeaponTickerService _weaponTickerService;

	private readonly MachineTickerRegistry _machineTickerRegistry;

	private readonly VehicleAssembler _vehicleAssembler;

	public MachineDestroyEngine(MachineDestroyedObserver observer, IEntityFunctions entityFunctions, MachineMapService machineMapService, ICommandFactory commandFactory, IPlayerIdentityMap playerIdentityMap, IPlayerDirectory playerDirectory, WeaponTickerService weaponTickerService, MachineTickerRegistry machineTickerRegistry, VehicleAssembler vehicleAssembler)
	{
		_observer = observer;
		_observer.AddAction(new ObserverAction<MachineDestroyedData>(OnMachineDestroyed));
		_entityFunctions = entityFunctions;
		_machineMapService = machineMapService;
		_commandFactory = commandFactory;
		_playerIdentityMap = playerIdentityMap;
		_playerDirectory = playerDirectory;
		_weaponTickerService = weaponTickerService;
		_machineTickerRegistry = machineTickerRegistry;
		_vehicleAssembler = vehicleAssembler;
	}

	public IEntityViewsDB entityViewsDB { private get; set; }

	[Svelto.IoC.Inject]
	internal EnvironmentSet EnvironmentSet { private get; set; }

	public void Ready()
	{
	}

	private void OnMachineDestroyed(ref MachineDestroyedData data)
	{
		DestroyMachine(data.machineId).Run();
	}

	private IEnumerator DestroyMachine(int machineId)
	{
		Utility.Console.Log(string.Format(StringLookup.Get(115435274), machineId));
		int entityId = EnvironmentSet.GetMachineEntityId(machineId);
		// Team id, local ownership and colliders are read before RemoveMachineEntities removes
		// this machine's entities, and the rebuild uses them afterwards.
		TeamView2 ownerView = entityViewsDB.QueryEntityView<TeamView2>(entityId);
		int ownerTeamId = ownerView.ownerComponent.ownerTeamId;
		bool ownedByMe = IsTeamOwnedByMe(ownerTeamId);
		FasterList<Collider> colliders = ownerView.colliderComponent.colliders;
		RemoveMachineEntities(entityId);
		// Yielding once puts the removal and the rebuild on separate ticks of the task runner.
		yield return null;
		Utility.Console.Log(string.Format(StringLookup.Get(115435316), machineId));
		BaseSlot machineView = _playerDirectory.GetMachineSlot(entityId);
		_weaponTickerService.Unregister(entityId);
		_machineTickerRegistry.Unregister(machineId);
		Object.Destroy(machineView.root.gameObject.GetComponent<RemoteMachineTicker>());
		machineView.inputWrapper = new AIInputWrapper();
		// Puts the weapon slot, the projectile slot and every collider on the layer value
		// LegControllerMode.AIControlled, with 4 as the weapon slot duration.
		SetLayer(machineView, colliders, LegControllerMode.AIControlled, 4f);
		_machineMapService.Register(machineId);
		_vehicleAssembler.InitialiseVisibility(machineView.root.transform, true);
		SpawnEnemyCommand buildCommand = _commandFactory.Build<SpawnEnemyCommand>();
		// Spawns with the captured team, the player name mapped to this machine id and the
		// local-ownership flag.
		buildCommand.Configure(machineId, ownerTeamId, _playerIdentityMap.GetPlayerName(machineId), machineView, 25f, 90f, ownedByMe, -1, true, true);
		buildCommand.Execute();
		Utility.Console.Log(string.Format(StringLookup.Get(115435366), machineId));
	}

	private void RemoveMachineEntities(int entityId)
	{
		ItemView itemView = entityViewsDB.QueryEntityView<ItemView>(entityId);
		// Removes the machine entity using its item view's removal component, then every entity
		// grouped under the same id.
		_entityFunctions.RemoveEntity(entityId, itemView.removeEntityComponent);
		_entityFunctions.RemoveGroupedEntities(entityId);
	}

	private static void SetLayer(BaseSlot slot, FasterList<Collider> colliders, int layer, float duration)
	{
		WeaponSlot weaponSlot = slot.machineComponents.weaponSlot;
		ProjectileSlot projectileSlot = slot.machineComponents.projectileSlot;
		weaponSlot.SetLayer(layer, duration);
		projectileSlot.SetLayer(layer);
		foreach (Collider collider in colliders)
		{
			collider.gameObject.layer = layer;
		}
	}

	/// <summary>
	/// Returns true as soon as any ownership view owned by the local player has this team id, and
	/// false when none match or there are no views.
	/// </summary>
	private bool IsTeamOwnedByMe(int teamId)
	{
		foreach (TeamOwnershipView view in entityViewsDB.QueryEntityViews<TeamOwnershipView>())
		{
			if (view.ownershipComponent.ownedByMe && view.teamComponent.ownerTeamId == teamId)
			{
				return true;
			}
		}
		return false;
	}
}
