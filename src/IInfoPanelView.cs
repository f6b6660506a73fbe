/// <summary>
/// Set-only info panel view: title and description text, a toggle for the power and rank section,
/// rank and power progress ratios, texts and numbers, and two StatLine lists, statLines and
/// cpuAndRRLines.
/// </summary>
internal interface IInfoPanelView
{
  string title { set; }

  string description { set; }

  bool showPowerAndRank { set; }

  float rankProgressRatio { set; }

  string rankProgressText { set; }

  int subRank { set; }

  int majorRank { set; }

  float powerProgressRatio { set; }

  string powerProgressText { set; }

  int power { set; }

  System.Collections.Generic.IList<StatLine> statLines { set; }

  System.Collections.Generic.IList<StatLine> cpuAndRRLines { set; }
}
