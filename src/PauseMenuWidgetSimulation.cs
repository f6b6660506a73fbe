using UnityEngine;

/// <summary>
/// The battle's pause menu widget: the surrender cooldown objects of the battle arena and its
/// ranked mode, and the alert window shown when surrender is refused.
/// </summary>
internal sealed class PauseMenuWidgetSimulation : MonoBehaviour, IWidget
{
	internal enum AlertWindowType
	{
		BattleArena,
		RankedBattleArena
	}

	public GameObject SurrenderCoolDownBattleArenaObject;
	public GameObject SurrenderCoolDownBattleArenaRankedModeObject;

#pragma warning disable 649
	[SerializeField] GameObject battleArenaAlert;
	[SerializeField] GameObject rankedBattleArenaAlert;
#pragma warning restore 649

	public bool IsActive()
	{
		return gameObject.activeSelf;
	}

	internal void Show(AlertWindowType alertWindowType)
	{
		gameObject.SetActive(true);
		battleArenaAlert.SetActive(alertWindowType == AlertWindowType.BattleArena);
		rankedBattleArenaAlert.SetActive(alertWindowType == AlertWindowType.RankedBattleArena);
	}
}
