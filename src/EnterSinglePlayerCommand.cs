using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// Opens the training category of the play screen's dialogue.
/// </summary>
internal sealed class EnterSinglePlayerCommand : ICommand
{
	[Inject]
	internal EnterPlanetPresenter presenter { private get; set; }

	public void Execute()
	{
		presenter.HandleSelection(ScreenCategory.Training);
	}
}
