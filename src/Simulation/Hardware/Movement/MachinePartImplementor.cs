/*
 * Serves one movement part's data to several entity views from a single object, through many
 * interfaces. The owning machine id is looked up through the nearest MachineImplementor on this
 * object or above it, on every call. The item descriptor is built from the serialized category and
 * size on first read. The stat values are serialized fields that callers can overwrite through
 * their setters. Awake must run before any dispatcher is read, because all three are null until
 * then.
 */
using Simulation.Hardware.Movement.Aerofoil;
using Svelto.ECS;
using UnityEngine;

namespace Simulation.Hardware.Movement
{
	/// <summary>
	/// On a movement part's object, under its machine's root: the machine it belongs to, whether it
	/// is enabled, its item and the carry, mass limits and movement values its item's stats give it.
	/// The part is built under its object's instance id, which its dispatchers send.
	/// </summary>
	internal sealed class MachinePartImplementor : MonoBehaviour, IPartMachineComponent, IPartRigidbodyComponent, IPartStateComponent, IStatsSource,
		ICarryMassComponent, IItemDescriptorComponent, MovementData, MachineMassData
	{
		[SerializeField] ItemCategory _itemCategory;
		[SerializeField] ItemSize _itemSize;
		[SerializeField] bool _drawGravityGizmo;
		/// <summary>
		/// Plain fields behind read-write properties, so a value written through a setter replaces
		/// the inspector value for this instance.
		/// </summary>
		[SerializeField] float _maxCarryMass;
		[SerializeField] float _lightMachineMass;
		[SerializeField] float _heavyMachineMass;
		[SerializeField] float _horizontalMaxSpeed;
		[SerializeField] float _verticalMaxSpeed;
		[SerializeField] float _speedBoost;
		[SerializeField] int _minRequiredItems;
		[SerializeField] float _minRequiredItemsModifier;

		ItemDescriptor _itemDescriptor;

		public DispatchOnChange<bool> isPartEnabled { get; private set; }
		public DispatchOnChange<bool> isPartDisabled { get; private set; }
		public DispatchOnSet<bool> statsUpdated { get; private set; }

		void Awake()
		{
			// The part is built under this object's instance id, so the dispatchers carry that
			// same id.
			int id = gameObject.GetInstanceID();
			// Set before the listeners below are added, so it does not push into isPartDisabled.
			// That one keeps its default false, which already agrees with enabled being true.
			isPartEnabled = new DispatchOnChange<bool>(id) { value = true };
			isPartDisabled = new DispatchOnChange<bool>(id);
			statsUpdated = new DispatchOnSet<bool>(id);
			// One state, told by both: setting either sets the other to its opposite.
			isPartEnabled.NotifyOnValueSet((sender, partEnabled) => isPartDisabled.value = !partEnabled);
			// The echo ends: the second write stores the value already held, and DispatchOnChange
			// only dispatches on a change.
			isPartDisabled.NotifyOnValueSet((sender, partDisabled) => isPartEnabled.value = !partDisabled);
		}

		/// <summary>
		/// Gives the same result as GetMachineId. One method serves IPartMachineComponent and the
		/// other serves IPartRigidbodyComponent.
		/// </summary>
		public int GetOwnerMachineId()
		{
			return GetMachineId();
		}

		public bool ShouldDrawGravityGizmo()
		{
			return _drawGravityGizmo;
		}

		public int GetMachineId()
		{
			// Needs a MachineImplementor on this object or one of its parents; without one,
			// reading ownerMachineId throws NullReferenceException.
			return gameObject.GetComponentInParent<MachineImplementor>().ownerMachineId;
		}

		public bool GetDrawGravityGizmo()
		{
			return _drawGravityGizmo;
		}

		/// <summary>
		/// Implemented explicitly so it does not clash with Unity's Behaviour.enabled. The
		/// component's Unity enabled flag is separate from this part state.
		/// </summary>
		bool IPartStateComponent.enabled
		{
			get { return isPartEnabled.value; }
		}

		public bool disabled
		{
			get { return isPartDisabled.value; }
		}

		public ItemDescriptor itemDescriptor
		{
			// Built once, then reused. Changing _itemCategory or _itemSize after the first read
			// leaves the cached descriptor as it was.
			get { return _itemDescriptor ?? (_itemDescriptor = new NonActivatableItemDescriptor(_itemCategory, _itemSize)); }
		}

		public float maxCarryMass
		{
			get { return _maxCarryMass; }
			set { _maxCarryMass = value; }
		}

		public float lightMachineMass
		{
			get { return _lightMachineMass; }
			set { _lightMachineMass = value; }
		}

		public float heavyMachineMass
		{
			get { return _heavyMachineMass; }
			set { _heavyMachineMass = value; }
		}

		public float horizontalMaxSpeed
		{
			get { return _horizontalMaxSpeed; }
			set { _horizontalMaxSpeed = value; }
		}

		public float verticalMaxSpeed
		{
			get { return _verticalMaxSpeed; }
			set { _verticalMaxSpeed = value; }
		}

		public float speedBoost
		{
			get { return _speedBoost; }
			set { _speedBoost = value; }
		}

		public int minRequiredItems
		{
			get { return _minRequiredItems; }
			set { _minRequiredItems = value; }
		}

		public float minRequiredItemsModifier
		{
			get { return _minRequiredItemsModifier; }
			set { _minRequiredItemsModifier = value; }
		}
	}
}
