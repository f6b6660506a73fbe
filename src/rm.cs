using Svelto.Observer.IntraNamespace;

/// <summary>
/// Listens to the vote events sent after a battle.
/// </summary>
internal sealed class rm : Observer<ShortcutHintEvent>
{
    public rm(HintEventObservable observable) : base(observable)
    {
    }
}
