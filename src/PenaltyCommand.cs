using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// Shows the quitter warning once: the popup is shown and the seen flag is stored.
/// </summary>
internal sealed class PenaltyCommand : ICommand
{
	[Inject]
	internal LobbyController Lobby { private get; set; }

	public void Execute()
	{
		Lobby.SetPenaltyFlag(true);
		ErrorDialogueService.ShowDialogue(new ErrorDialogData(Localization.Get("Quitter_Penalty_Title", true), Localization.Get("Quitter_Penalty_Text", true), Localization.Get("Dialog_Button_Accept", true)), null);
	}
}
