/*
 * A command whose Execute calls Reset on the injected state resetter. Injection must happen before
 * Execute runs.
 */
using Svelto.Command;
using Svelto.IoC;

internal sealed class RefreshCommand2 : ICommand
{
    [Inject]
    private StateResetter stateResetter { get; set; }

    public void Execute()
    {
        stateResetter.Reset();
    }
}
