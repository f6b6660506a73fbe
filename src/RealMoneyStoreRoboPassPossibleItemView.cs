using UnityEngine;

/// <summary>
/// One of the items the season pass may give, on the pass's info panel: its index, and the
/// matchmaking service it reads the player's rooms from.
/// </summary>
internal sealed class RealMoneyStoreRoboPassPossibleItemView : MonoBehaviour
{
	internal int index { get; private set; }

	IMatchmakingService _service;

	internal void Initialise(int itemIndex, IMatchmakingService service)
	{
		index = itemIndex;
		_service = service;
	}
}
