/*
 * Holds the label objects of the battle experience panel, one per experience or robits value and
 * caption, including the season and clan totals. The class has no logic of its own.
 */
using UnityEngine;

/// <summary>
/// The battle experience panel: one label object per experience value and caption.
/// </summary>
internal sealed class BattleExperienceView : MonoBehaviour
{
	/// <summary>
	/// These are public fields, so Unity serializes them and they are set on the component rather
	/// than in code. The class itself never reads or writes them.
	/// </summary>
	public GameObject battleExperienceLabel;
	public GameObject partyBonusLabel;
	public GameObject tierBonusLabel;
	public GameObject premiumExperienceLabel;
	public GameObject totalLabel;
	public GameObject playerRobitsLabel;
	public GameObject playerPremiumRobitsLabel;
	public GameObject partyBonusCaptionLabel;
	public GameObject premiumExperienceCaptionLabel;
	public GameObject tierBonusCaptionLabel;
	public GameObject playerPremiumRobitsCaptionLabel;
	public GameObject longPlayReductionCaptionLabel;
	public GameObject longPlayReductionLabel;
	public GameObject seasonExperienceLabel;
	public GameObject clanAverageExperienceLabel;
	public GameObject clanTotalExperienceLabel;
	public GameObject clanRobitsLabel;
}
