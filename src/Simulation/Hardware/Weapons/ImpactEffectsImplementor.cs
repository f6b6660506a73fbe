using UnityEngine;

namespace Simulation.Hardware.Weapons
{
	/// <summary>
	/// On a projectile's object: whose it is (the local player's, its weapon owner's, the
	/// mothership's), and the effect its hits show: the prefabs for hits by others, by the local
	/// player and on enemies, and the sound events.
	/// </summary>
	internal sealed class ImpactEffectsImplementor : MonoBehaviour, IEntityStateComponent, IImpactEffectComponent
	{
		[SerializeField] bool _isMine;
		[SerializeField] bool _isOwner;
		[SerializeField] bool _isMothership;
		[SerializeField] GameObject _prefab;
		[SerializeField] GameObject _prefabMine;
		[SerializeField] GameObject _prefab_E;
		[SerializeField] string _audioEvent;
		[SerializeField] string _audioEventHitMe;
		[SerializeField] string _audioEventEnemyHitOther;

		public bool isMine
		{
			get { return _isMine; }
		}

		public bool isOwner
		{
			get { return _isOwner; }
		}

		public bool isMothership
		{
			get { return _isMothership; }
		}

		public GameObject prefab
		{
			get { return _prefab; }
		}

		public GameObject prefabMine
		{
			get { return _prefabMine; }
		}

		public GameObject prefab_E
		{
			get { return _prefab_E; }
		}

		public string audioEvent
		{
			get { return _audioEvent; }
		}

		public string audioEventHitMe
		{
			get { return _audioEventHitMe; }
		}

		public string audioEventEnemyHitOther
		{
			get { return _audioEventEnemyHitOther; }
		}
	}
}
