/// <summary>
/// How a screen shows itself while the battle ends. None is the default.
/// </summary>
internal enum BattleEndState
{
    None,
    Ended,
    Voting,
    SolidBackgroundWithPartialHUD,
    NoKeyboardInputAllowed
}
