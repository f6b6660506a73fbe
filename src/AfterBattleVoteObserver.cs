using Svelto.Observer.IntraNamespace;

/// <summary>
/// Listens to the vote events sent after a battle.
/// </summary>
internal sealed class AfterBattleVoteObserver : Observer<ShortcutHintEvent>
{
    public AfterBattleVoteObserver(HintEventObservable observable) : base(observable)
    {
    }
}
