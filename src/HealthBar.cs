/// <summary>
/// Mostly write-only view for power level and rank progress: text, rank numbers, fill percentages,
/// the maximum-power flag, upgrade button visibility, robitsUpgradeCost, plus a change dispatcher
/// for upgrade button presses.
/// </summary>
internal interface HealthBar
{
  string powerProgress { set; }

  string rankProgress { set; }

  int majorRankLevel { set; }

  int subRankNumber { set; }

  int powerLevelNumber { get; set; }

  float powerLevelFillPercentage { set; }

  float rankProgressFillPercentage { set; }

  bool powerIsMaximum { set; }

  bool upgradeButtonIsShown { set; }

  int robitsUpgradeCost { set; }

  Svelto.ECS.DispatchOnChange<bool> upgradeButtonPressed { get; }
}
