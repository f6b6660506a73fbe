using System;
using Simulation.Damage;
using Simulation.Hardware.Sensors;
using Svelto.DataStructures;
using Svelto.ECS;
using UnityEngine;

namespace Simulation.Hardware
{
	/// <summary>
	/// On a machine's root object, beside MachineImplementor: its health regen state, whether it is
	/// dead, spotted or spottable, how targets mark it, its taunt input, its colliders and the action
	/// that removes its entity. The dispatchers send the machine's id, the object's instance id.
	/// </summary>
	internal sealed class MachineCombatImplementor : MonoBehaviour, IHealthRegenComponent, IMachineDeadComponent, ISpottedStateComponent,
		ISpotOwnerComponent, ISpottableComponent, ILocalPlayer, IMachineSpotComponent, TargetingData, ITargetStateComponent,
		ITauntTriggerComponent, IMachineCollidersComponent, IRemoveEntityComponent
	{
		/// <summary>Set in the inspector: the player who owns the machine.</summary>
		[SerializeField] int _ownerId;
		/// <summary>Set in the inspector: whether the machine can be spotted when it enters the battle.</summary>
		[SerializeField] bool _spottable = true;
		/// <summary>Set in the inspector: the team that spotted the machine.</summary>
		[SerializeField] int _spotterTeamId;
		[SerializeField] bool _dead;
		/// <summary>Set in the inspector: a machine that target selection ignores.</summary>
		[SerializeField] bool _ignoredByTargeting;

		float _regenDelay;
		float _recoveryTimer;
		int _healAmount;
		float _regenTimeLeft;
		float _tickTime;
		float _lastSpotCheck;
		DispatchOnSet<bool> _regenInterrupted;
		DispatchOnSet<bool> _spotted;
		DispatchOnSet<bool> _spottableState;
		DispatchOnSet<bool> _tauntTrigger;
		FasterList<Collider> _colliders;

		void Awake()
		{
			int machineId = gameObject.GetInstanceID();
			_regenInterrupted = new DispatchOnSet<bool>(machineId);
			_spotted = new DispatchOnSet<bool>(machineId);
			_spottableState = new DispatchOnSet<bool>(machineId);
			_spottableState.value = _spottable;
			_tauntTrigger = new DispatchOnSet<bool>(machineId);
		}

		public float GetRegenDelay() { return _regenDelay; }
		public void SetRegenDelay(float seconds) { _regenDelay = seconds; }
		public float GetRecoveryTimer() { return _recoveryTimer; }
		public void SetRecoveryTimer(float seconds) { _recoveryTimer = seconds; }
		public int GetHealAmount() { return _healAmount; }
		public void SetHealAmount(int amount) { _healAmount = amount; }
		public float GetRegenTimeLeft() { return _regenTimeLeft; }
		public void SetRegenTimeLeft(float seconds) { _regenTimeLeft = seconds; }
		public float GetTickTime() { return _tickTime; }
		public void SetTickTime(float seconds) { _tickTime = seconds; }
		public DispatchOnSet<bool> GetRegenInterrupted() { return _regenInterrupted; }

		public bool IsDead
		{
			get { return _dead; }
		}

		public DispatchOnSet<bool> GetSpotted() { return _spotted; }
		public float GetLastSpotCheckTime() { return _lastSpotCheck; }
		public void SetLastSpotCheckTime(float time) { _lastSpotCheck = time; }

		public int ownerId
		{
			get { return _ownerId; }
		}

		/// <summary>The local player's machine, as MachineImplementor on the same object says.</summary>
		public bool ownedByMe
		{
			get { return GetComponent<MachineImplementor>().ownedByMe; }
		}

		public bool isLocal
		{
			get { return ownedByMe; }
		}

		public DispatchOnSet<bool> GetSpottable() { return _spottableState; }

		/// <summary>The machine's spotted flag, the one the spotting engine keeps.</summary>
		bool IMachineSpotComponent.IsSpotted
		{
			get { return _spotted.value; }
		}

		public int SpotterTeamId
		{
			get { return _spotterTeamId; }
		}

		public bool IsSpotted { get; set; }
		public bool IsArtilleryTarget { get; set; }
		public bool IsMarked { get; set; }

		public bool IsIgnored() { return _ignoredByTargeting; }

		public DispatchOnSet<bool> GetTauntTrigger() { return _tauntTrigger; }

		/// <summary>The colliders under the machine's root, gathered when first asked for.</summary>
		public FasterList<Collider> colliders
		{
			get
			{
				if (_colliders == null)
					_colliders = new FasterList<Collider>(GetComponentsInChildren<Collider>(true));
				return _colliders;
			}
		}

		public Action removeEntity { get; set; }
	}
}
