/*
 * Holds a weapon item's data: the inspector-set category, size, range, counts and flags, plus
 * damage and its multipliers, which have public setters. The item descriptor is built once, from
 * category and size, on its first read. Ownership is not stored: each query searches this object
 * and its parents for a MachineImplementor. A projectile with no machine above it therefore
 * reports no owner, an id of 0, and not AI-owned.
 */
using UnityEngine;

namespace Simulation.Hardware.Weapons
{
	/// <summary>
	/// On a weapon's object, and on the projectiles and force fields that carry its item: the item,
	/// the damage and range of its shots, its state, whether it is selected, and the machine it
	/// belongs to (the machine root above it; a projectile has none).
	/// </summary>
	internal sealed class WeaponImplementor : MonoBehaviour, CubeComponent2, HealthComponent, IDamageModifiers, WeaponRange, IItemOwnerComponent, ISelectableComponent, IIsSelectedComponent
	{
		[SerializeField] ItemCategory _itemCategory;
		[SerializeField] ItemSize _itemSize;
		[SerializeField] float _maxRange;
		[SerializeField] int _minCount;
		[SerializeField] int _maxCount;
		[SerializeField] int _currentCount;
		[SerializeField] bool _isDirty;
		[SerializeField] bool _isPending;
		[SerializeField] bool _isComplete;
		[SerializeField] bool _upgradable;
		[SerializeField] bool _affectedByDifficulty;
		[SerializeField] bool _detached;
		[SerializeField] int _playerId;
		[SerializeField] bool _selected;
		[SerializeField] int _damage;
		/// <summary>
		/// The damage multipliers start at 1 unless the inspector or a setter changes them.
		/// </summary>
		[SerializeField] float _protoniumDamageScale = 1f;
		[SerializeField] float _teamDamageBuff = 1f;
		[SerializeField] float _customGameDamageMultiplier = 1f;
		[SerializeField] float _cpuDamageBoost = 1f;
		[SerializeField] float _campaignDifficultyFactor = 1f;
		[SerializeField] float _powerUpgradeDamageMultiplier = 1f;

		ItemDescriptor _itemDescriptor;

		/// <summary>
		/// This is searched on each access, with no caching, so methods that use it twice search
		/// twice.
		/// </summary>
		MachineImplementor machine
		{
			get { return gameObject.GetComponentInParent<MachineImplementor>(); }
		}

		public ItemDescriptor itemDescriptor
		{
			// Built lazily on the first read; a later change to category or size does not rebuild
			// it.
			get { return _itemDescriptor ?? (_itemDescriptor = new NonActivatableItemDescriptor(_itemCategory, _itemSize)); }
		}

		public float maxRange
		{
			get { return _maxRange; }
		}

		public int GetMinCount()
		{
			return _minCount;
		}

		public int GetMaxCount()
		{
			return _maxCount;
		}

		public int GetCurrentCount()
		{
			return _currentCount;
		}

		public bool GetIsDirty()
		{
			return _isDirty;
		}

		public bool GetIsPending()
		{
			return _isPending;
		}

		public bool GetIsComplete()
		{
			return _isComplete;
		}

		/// <summary>
		/// Whether the weapon's power can be upgraded.
		/// </summary>
		public bool IsPowerUpgradable()
		{
			return _upgradable;
		}

		public bool IsAffectedByDifficulty()
		{
			return _affectedByDifficulty;
		}

		public bool HasOwner()
		{
			// True when this object or one of its parents carries a MachineImplementor.
			return machine != null;
		}

		public bool IsDetached()
		{
			return _detached;
		}

		/// <summary>
		/// The owner's machine; 0 with no machine.
		/// </summary>
		public int GetTargetId()
		{
			// The owner check comes first, so a null machine is never dereferenced here.
			return HasOwner() ? machine.ownerMachineId : 0;
		}

		public int GetPlayerId()
		{
			return _playerId;
		}

		public bool IsOwnedByAi()
		{
			// Short-circuits to false when there is no machine, before ownedByAi is read.
			return HasOwner() && machine.ownedByAi;
		}

		public int GetOwnerMachineId()
		{
			// Gives the same value as GetTargetId, including 0 when no machine is found.
			return GetTargetId();
		}

		public bool selected
		{
			get { return _selected; }
			set { _selected = value; }
		}

		public int damage
		{
			get { return _damage; }
			set { _damage = value; }
		}

		public float protoniumDamageScale
		{
			get { return _protoniumDamageScale; }
			set { _protoniumDamageScale = value; }
		}

		public float teamDamageBuff
		{
			get { return _teamDamageBuff; }
			set { _teamDamageBuff = value; }
		}

		public float customGameDamageMultiplier
		{
			get { return _customGameDamageMultiplier; }
			set { _customGameDamageMultiplier = value; }
		}

		public float cpuDamageBoost
		{
			get { return _cpuDamageBoost; }
			set { _cpuDamageBoost = value; }
		}

		public float campaignDifficultyFactor
		{
			get { return _campaignDifficultyFactor; }
			set { _campaignDifficultyFactor = value; }
		}

		public float powerUpgradeDamageMultiplier
		{
			get { return _powerUpgradeDamageMultiplier; }
			set { _powerUpgradeDamageMultiplier = value; }
		}
	}
}
