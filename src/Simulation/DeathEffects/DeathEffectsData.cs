/*
 * Inspector-editable asset that holds one serialized death duration and exposes it read-only.
 */
using UnityEngine;

namespace Simulation.DeathEffects
{
	[CreateAssetMenu(fileName = "DeathEffectsData", menuName = "ScriptableObjects/DeathEffectsData")]
	internal class DeathEffectsData : ScriptableObject
	{
		[SerializeField]
		private float _deathDuration;

		public float deathDuration
		{
			get
			{
				return _deathDuration;
			}
		}
	}
}
