using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// The start-up runner: started by the root once every engine and controller exists, it runs the
/// serial start-up validation.
/// </summary>
internal sealed class StartupSequenceRunner
{
    [Inject]
    internal ICommandFactory CommandFactory { private get; set; }

    public void RunStartupSequence()
    {
        CommandFactory.Build<StartupSequenceCommand>().Execute();
    }
}
