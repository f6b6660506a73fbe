using UnityEngine;

namespace Simulation.Hardware.Weapons
{
	/// <summary>
	/// On a weapon's object and on its projectiles: whose shots they are (the owner, the team and
	/// whether the owner is the local player), the layers and mask they are cast with, whether they
	/// pass through friends, and the shot's own state.
	/// </summary>
	internal sealed class ShotImplementor : MonoBehaviour, ProjectileParams, ILocalPlayer
	{
		[SerializeField] bool _isLocal;
		[SerializeField] int _ownerId;
		[SerializeField] int _teamId;
		[SerializeField] bool _usesAltLayers;
		[SerializeField] int _collisionMask = ~0;
		[SerializeField] bool _ignoreFriendly;
		[SerializeField] int _health;
		[SerializeField] int _stamina;
		[SerializeField] int _armor;
		[SerializeField] bool _isAlive;

		Byte3 _coordinates;
		bool _isDirtyState;
		bool _isActive;

		public bool isLocal
		{
			get { return _isLocal; }
		}

		public bool IsLocal()
		{
			return _isLocal;
		}

		public int GetOwnerId()
		{
			return _ownerId;
		}

		public int GetTeamId()
		{
			return _teamId;
		}

		public bool UsesAltLayers()
		{
			return _usesAltLayers;
		}

		public int GetCollisionMask()
		{
			return _collisionMask;
		}

		public bool GetIgnoreFriendly()
		{
			return _ignoreFriendly;
		}

		public int GetHealth()
		{
			return _health;
		}

		public void SetHealth(int value)
		{
			_health = value;
		}

		public int GetStamina()
		{
			return _stamina;
		}

		public void SetStamina(int value)
		{
			_stamina = value;
		}

		public int GetArmor()
		{
			return _armor;
		}

		public void SetArmor(int value)
		{
			_armor = value;
		}

		public Byte3 GetCoordinates()
		{
			return _coordinates;
		}

		public void SetCoordinates(Byte3 value)
		{
			_coordinates = value;
		}

		public bool GetIsAlive()
		{
			return _isAlive;
		}

		public void SetIsAlive(bool value)
		{
			_isAlive = value;
		}

		public bool GetIsDirtyState()
		{
			return _isDirtyState;
		}

		public void SetIsDirtyState(bool value)
		{
			_isDirtyState = value;
		}

		public bool GetIsActive()
		{
			return _isActive;
		}

		public void SetIsActive(bool value)
		{
			_isActive = value;
		}
	}
}
