using System.Collections.Generic;
using UnityEngine;

namespace Simulation.BattleArena
{
	/// <summary>
	/// The cube root of each team's base, by team id.
	/// </summary>
	internal sealed class TargetTeamLinks
	{
		readonly Dictionary<int, GameObject> _bases = new Dictionary<int, GameObject>();

		public void Link(int teamId, GameObject teamBase)
		{
			_bases[teamId] = teamBase;
		}
	}
}
