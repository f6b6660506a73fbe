/*
 * Backs IAssistBonusComponent with a private health total and one integer-to-integer dictionary,
 * both reachable only through explicit interface members, so callers must go through the
 * interface.
 */
using System.Collections.Generic;
using Simulation.SinglePlayer;

internal sealed class AssistBonusComponent : IAssistBonusComponent
{
  private int TotalHealth { get; set; }

  private Dictionary<int, int> CachedData { get; } = new Dictionary<int, int>();

  Dictionary<int, int> IAssistBonusComponent.cachedData => this.CachedData;

  int IAssistBonusComponent.myTotalHealth
  {
    get => this.TotalHealth;
    set => this.TotalHealth = value;
  }
}
