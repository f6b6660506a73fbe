using Simulation.Sight;
using UnityEngine;

namespace Simulation.BattleArena
{
	/// <summary>
	/// The spotter of an arena structure: where it spots from, how far, and for which team.
	/// </summary>
	internal sealed class SpotterStructureImplementor : MonoBehaviour, ISpotterComponent, IOwnerTeamIdComponent
	{
		[SerializeField]
		Transform spotPoint;

		[SerializeField]
		float innerRange;

		public Vector3 spotPositionWorld
		{
			get { return spotPoint.position; }
			set { spotPoint.position = value; }
		}

		public float spotRange { get; set; }

		public float innerSpotRange
		{
			get { return innerRange; }
		}

		public int ownerTeamId { get; set; }
	}
}
