/*
 * Shows taunt mask prefabs on machines and plays their sounds. On framework initialisation two
 * tasks run in series: fetching the taunt config, which initialises TauntService and starts
 * lobby-joined listening, and then preallocating pooled masks. When the local player joins, every
 * block of its base map is reported to TauntService. A FuelView's taunt trigger, once initialised,
 * asks TauntService for a random activation, shows a mask on the first machine with ownedByMe set
 * and, at most every 30 seconds, broadcasts a Taunt network event. Taunt events arriving through
 * TauntObserver show the same mask on the named machine.
 */
using System;
using System.Collections;
using RCNetwork.Events;
using Simulation.Hardware;
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Factories;
using Svelto.ServiceLayer;
using Svelto.Tasks;

using UnityEngine;


internal sealed class TauntEngine : SingleEntityViewEngine<FuelView>, IWaitForFrameworkInitialization
												           , IWaitForFrameworkDestruction, IQueryingEntityViewEngine
{
	IEntityViewsDB _entityViewsDB;

	/// <summary>
	/// Pool creator that builds whatever prefab ActivePrefabName names at the moment it runs, so
	/// that field is set right before every Preallocate or Use call.
	/// </summary>
	private readonly Func<GameObject> _activeMaskCreator;
	private readonly GameObjectPool   _activeMaskGameObjectPool;

	readonly IGameObjectFactory		_gameObjectFactory;
	readonly EventBroadcaster _networkEventsDispatcher;

	readonly IServiceRequestFactory _requestFactory;
	readonly TauntService      _buildMachineLogic;
	readonly EventQueue               _breakablesWatcher;
	readonly TauntObserver           _tauntObserver;

	GameObject _activeMask;
	TauntsDeserialisedData _deserialisedConfigData;

	/// <summary>
	/// Level time after which another Taunt event may be sent; starts at 0.
	/// </summary>
	float _nextNetworkEventTime;

	string ActivePrefabName;

	public TauntEngine(IGameObjectFactory factory, EventBroadcaster networkEventsDispatcher,
	                         IServiceRequestFactory requestFactory, TauntService buildMachineLogic,
	                         GameObjectPool activeMaskGameObjectPool, EventQueue breakablesWatcher, TauntObserver tauntObserver)
	{
		_gameObjectFactory            = factory;
		_activeMaskGameObjectPool     = activeMaskGameObjectPool;
		_breakablesWatcher            = breakablesWatcher;
		_networkEventsDispatcher      = networkEventsDispatcher;
		_tauntObserver                = tauntObserver;
		_requestFactory               = requestFactory;
		_buildMachineLogic            = buildMachineLogic;
		// Subscribed here; OnFrameworkDestroyed removes it.
		_tauntObserver.AddAction(NetworkEvents_OnActivatedTaunt);

		_activeMaskCreator =
			() =>
			{
				GameObject activeMask = _gameObjectFactory.Build(ActivePrefabName);
				activeMask.name = ActivePrefabName;
				return _activeMaskGameObjectPool.AddRecycleOnDisableForGameObject(activeMask, false, true);
			};
	}

	public void OnFrameworkInitialized()
	{
		// Serial, so preloading runs only once the config fetch has finished.
		var serialTaskCollection = new SerialTaskCollection(2);

		serialTaskCollection.Add(FetchConfigTask());
		serialTaskCollection.Add(PreloadsPrefabsTasks());

		TaskRunner.Instance.Run(serialTaskCollection);
	}

	IEnumerator FetchConfigTask()
	{
		var request = _requestFactory.Create<TauntsDataRequest>();
		var task    = request.AsTask();
		yield return task;
		// On failure the config stays null, so preloading and incoming taunt events are skipped.
		if (!task.succeeded)
		{
			Utility.Console.LogError("Problem getting Taunts Data!");
			yield break;
		}
		// The result is stored only when the request succeeded, and the later lookups depend on
		// task.result.
		_deserialisedConfigData = task.result;
		_buildMachineLogic.Initialise(_deserialisedConfigData);

		// Lobby-joined listening starts only after a successful fetch.
		_breakablesWatcher.AddLobbyJoinedListener(RegisterFirstMachineValidityObserver);
	}

	IEnumerator PreloadsPrefabsTasks()
	{
		yield return null;
		if (_deserialisedConfigData == null)
			yield break;

		foreach (string activePrefabName in _deserialisedConfigData.ActivePrefabNamesForGroupNames.Values)
		{
			ActivePrefabName = activePrefabName;
			_activeMaskGameObjectPool.Preallocate(ActivePrefabName, 1, _activeMaskCreator);
		}
	}

	public void OnFrameworkDestroyed()
	{
		_breakablesWatcher.RemoveLobbyJoinedListener(RegisterFirstMachineValidityObserver);
		_tauntObserver.RemoveAction(NetworkEvents_OnActivatedTaunt);
	}

	public IEntityViewsDB entityViewsDB
	{
		private get
		{
			return _entityViewsDB;
		}
		set
		{
			this._entityViewsDB = value;
		}
	}

	public void Ready()
	{
	}

	protected override void Add(FuelView entityView)
	{
		// Remove unsubscribes the same handler that this subscribes.
		entityView.tauntTrigger.GetTauntTrigger().NotifyOnValueSet(OnTeamNumberSet);
	}

	protected override void Remove(FuelView entityView)
	{
		entityView.tauntTrigger.GetTauntTrigger().StopNotify(OnTeamNumberSet);
	}

	private void RegisterFirstMachineValidityObserver(LobbyJoinedArgs updatedToolParmsEntity)
	{
		// Only the local player's base is reported.
		if (!updatedToolParmsEntity.isLocalPlayer)
			return;

		BaseSlot gameStateData = updatedToolParmsEntity.slot;
		FasterList<BlockData> breakableStructureDatas = gameStateData.map.GetAllBlocks();
		// Walks the blocks from last to first, reporting each one's cell, type ID and rotation
		// narrowed to a byte.
		for (int i = breakableStructureDatas.Count - 1; i >= 0; --i)
		{
				BlockData breakableStructureData = breakableStructureDatas[i];
				_buildMachineLogic.CubePlaced(breakableStructureData.gridCell,
				                              breakableStructureData.GetPersistentCubeData().cubeType.ID,
				                              (byte) breakableStructureData.rotation, null);
		}
	}

	void CheckForValidityAndFireAction()
	{
		// Only one locally triggered mask at a time: while the last one is active, nothing new is
		// spawned.
		if (_activeMask != null && _activeMask.activeSelf)
			return;

		string groupName;
		Vector3  localpos;
		Taunts.MaskOrientation maskOrientation;
		// Nothing happens when TauntService returns no activation.
		if (!_buildMachineLogic.GetRandomActivationInfo(out groupName, out localpos, out maskOrientation))
			return;
		var rotation = maskOrientation.GetRotation();
		// TauntService adjusts the local position for the group and rotation before the mask is
		// placed.
		localpos = _buildMachineLogic.CalculateRelativeMachineMaskOffset(groupName, localpos, rotation);

		FasterReadOnlyList<FuelView> builderComponents = entityViewsDB.QueryEntityViews<FuelView>();
		foreach (var maskBuilderEntityView in builderComponents)
		{
			IMachineOwnerComponent entityComponent = maskBuilderEntityView.machineOwner;
			// Machines without ownedByMe are skipped, and the loop breaks after the first one that
			// gets a mask.
			if (!entityComponent.ownedByMe)
				continue;		

			_activeMask = CreateBuildMaskPrefab(maskBuilderEntityView, groupName, localpos, rotation);
			
			//we send the event at a much lower rate
			float currentTime = Time.timeSinceLevelLoad;
			// Throttle for network sends only: a send at 12.0 blocks the next until after 42.0,
			// while masks still appear locally in between.
			if (currentTime > _nextNetworkEventTime)
			{
				var taunt                                    = new TauntEventData();
				// Owner machine id, rotation, position and group name go into the same fields that
				// NetworkEvents_OnActivatedTaunt reads back.
				taunt.zkl = entityComponent.ownerMachineId;
				taunt.zko = rotation;
				taunt.zkn = localpos;
				taunt.zkm = groupName;

				_networkEventsDispatcher.RouteEvent(NetworkEvent.Taunt, taunt);
				_nextNetworkEventTime = currentTime + 30;
			}

			break;
		}
	}

	void NetworkEvents_OnActivatedTaunt(ref TauntEventData taunt)
	{
		FuelView maskBuilderEntityView;
		// Ignored until the config has loaded, or when no FuelView matches the machine id carried
		// in the event.
		if (_deserialisedConfigData != null && entityViewsDB.TryQueryEntityView(taunt.zkl, out maskBuilderEntityView))
			CreateBuildMaskPrefab(maskBuilderEntityView, taunt.zkm, taunt.zkn, taunt.zko);
	}

	private GameObject CreateBuildMaskPrefab(FuelView baseBuilderEntityView, string prefabGroupname,
	                                         Vector3 localpos, Quaternion rotation)
	{
		ActivePrefabName = _deserialisedConfigData.ActivePrefabNamesForGroupNames[prefabGroupname];
		GameObject activeMask = _activeMaskGameObjectPool.Use(ActivePrefabName, _activeMaskCreator);
		Transform  activeMaskTransform = activeMask.transform;
		// Parented to the machine's rigidbody transform, then placed in its local space at unit
		// scale.
		activeMaskTransform.parent        = baseBuilderEntityView.rigidBody.rb.transform;
		activeMaskTransform.localPosition = localpos;
		activeMaskTransform.localRotation = rotation;
		activeMaskTransform.localScale    = new Vector3(1, 1, 1);
		activeMask.SetActive(true);

		string soundName = _deserialisedConfigData.SoundNamesForGroupNames[prefabGroupname];
		// Plays the group's configured sound with the mask as its game object.
		Fabric.EventManager.Instance.PostEvent(soundName, Fabric.EventAction.PlaySound, null, activeMask);

		return activeMask;
	}

	private void OnTeamNumberSet(int a_oldValue, bool a_isInitialised)
	{
		// Reacts only once the trigger reports initialised; the old value is ignored.
		if (a_isInitialised)
			CheckForValidityAndFireAction();
	}
}
