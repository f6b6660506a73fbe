/// <summary>
/// Stores the ICommandDispatcher passed to its constructor in a readonly field.
/// </summary>
internal sealed class aza
{
    readonly ICommandDispatcher _commandDispatcher;

    public aza(ICommandDispatcher commandDispatcher)
    {
        _commandDispatcher = commandDispatcher;
    }
}
