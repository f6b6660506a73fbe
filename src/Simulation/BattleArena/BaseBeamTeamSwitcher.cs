using UnityEngine;

namespace Simulation.BattleArena
{
	/// <summary>
	/// Shows a team base's beam for the side the base is on.
	/// </summary>
	internal sealed class BaseBeamTeamSwitcher : MonoBehaviour
	{
		[SerializeField]
		GameObject beam;

		[SerializeField]
		GameObject mirroredBeam;

		public void SwitchBeam(bool mirrored)
		{
			beam.SetActive(!mirrored);
			mirroredBeam.SetActive(mirrored);
		}
	}
}
