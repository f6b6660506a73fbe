using Svelto.Command;

/// <summary>
/// Shows the injected message in the error dialogue.
/// </summary>
internal sealed class ErrorCommand : IInjectableCommand<string>
{
	string _message;

	public ICommand Inject(string message)
	{
		_message = message;
		return this;
	}

	public void Execute()
	{
		ErrorDialogueService.ShowDialogue(new ErrorDialogData(Localization.Get("Matchmaking_Failed_Title", true), _message, Localization.Get("Dialog_Button_Accept", true)), null);
	}
}
