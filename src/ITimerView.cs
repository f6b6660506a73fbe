/// <summary>
/// Write-only remaining-enemies count, time-left text and active flag for a timer.
/// </summary>
internal interface ITimerView
{
  int remainingEnemies { set; }

  string timeLeft { set; }

  bool isActive { set; }
}
