/*
 * Command that passes a CubeLayoutData argument to the injected party controller's
 * JoinOrCreateParty.
 */
using Svelto.Command.Dispatcher;
using Svelto.IoC;

internal sealed class ForwardingCommand : IDispatchableCommandWithDependency
{
	[Inject] internal IPartyController CommandService { get; private set; }
  CubeLayoutData _sessionMessage;

	public IDispatchableCommand Inject(object argument)
	{
		// The cast throws if the argument is another type; Inject must be called before Execute.
		_sessionMessage = (CubeLayoutData) argument;
    return this;
	}

  public void Execute()
	{
		CommandService.JoinOrCreateParty(_sessionMessage);
	}
}
