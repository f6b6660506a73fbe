/*
 * Takes a BaseSpawnData payload through Inject, then on Execute activates team bases 0 and 1 in
 * turn. For each base it positions the root object from the payload, moves the base visuals and
 * queues a TeamBase spawn request carrying the base setting. A base counts as local when its index
 * equals the session user id cast to int. Inject must run before Execute, which reads the stored
 * payload.
 */
using Simulation.Hardware.Weapons;
using Svelto.Command;
using Svelto.Command.Dispatcher;
using Svelto.IoC;
using UnityEngine;

internal sealed class SpawnBasesCommand : IDispatchableCommandWithDependency, IDispatchableCommand, ICommand
{
	[Inject] public BaseVisualsService    BaseVisuals { private get; set; }
	[Inject] public EventQueue            SpawnQueue { private get; set; }
	[Inject] public BattleArenaBuilder    Slots { private get; set; }
	[Inject] public BaseActivationService BaseActivation { private get; set; }
	[Inject] public PlayerSession         ActiveIndex { private get; set; }

	public IDispatchableCommand Inject(object payload)
	{
		_spawnData = payload as BaseSpawnData;
		return this;
	}

	private BaseSpawnData _spawnData;

	public void Execute()
	{
		SwitchBaseToNormal();
	}
	
	void SwitchBaseToNormal()
	{
		// Exactly two bases are processed, so the payload's positions and rotations need at least
		// two entries.
		for (int i = 0; i < 2; i++)
		{
			SetBaseActiveState(i, _spawnData.baseSetting);
		}
	}

	void SetBaseActiveState(int pintBaseNumber, int baseSetting)
	{
		bool isLocalPlayerBase = IsLocalPlayerBase(pintBaseNumber);
		BaseSlot gameStateData = Slots.GetTeamBase(pintBaseNumber);
		gameStateData.rootObject.SetActive(true);
 
		var     gameObject          = BattleArenaBuilder.FindCubeRoot(gameStateData.rootObject);
		var     gameObjectTransform = gameObject.transform;

		UpdateDataBaseObject(gameStateData, _spawnData.positions[pintBaseNumber], _spawnData.rotations[pintBaseNumber], gameObjectTransform);
		BaseVisuals.SetPosition(_spawnData.positions[pintBaseNumber], isLocalPlayerBase);

		var baseStats = new BaseStats();
		baseStats.baseSetting = baseSetting;
		var spawnRequest = new BaseSpawnRequest(pintBaseNumber, isLocalPlayerBase, TargetType.TeamBase, gameStateData, baseStats);
		SpawnQueue.EnqueueBaseSpawnRequest(spawnRequest);
	}

	void UpdateDataBaseObject(BaseSlot baseMasterStateData, Vector3 localBasePosition, Quaternion baseRotation,
                                  Transform      transform)
    {
        // The root is placed so that a child at transform.localPosition, rotated with the root,
        // lands on the requested position: root = target − rotation × childLocal. With target
        // (10,0,0), identity rotation and child local (2,0,0), the root goes to (8,0,0).
        var masterpositionMinusTransformLocalposition = localBasePosition - baseRotation * transform.localPosition;
        var masterbaseObject                           = baseMasterStateData.rootObject;
        masterbaseObject.transform.position = masterpositionMinusTransformLocalposition;
        masterbaseObject.transform.rotation = baseRotation;
        var buttonTransform              = baseMasterStateData.body;
        Vector3 localpositionOfPlacePoint = buttonTransform.position;
        // Body is lowered by 1.9 in world y, read after the root has been moved.
        localpositionOfPlacePoint.y    -= 1.9f;
        buttonTransform.position       =  localpositionOfPlacePoint;
    }

	bool IsLocalPlayerBase(int baseNumber)
	{
		// Only user ids 0 or 1 can ever mark a base as local.
		return (int)ActiveIndex.GetUserId() == baseNumber;
	}
}
