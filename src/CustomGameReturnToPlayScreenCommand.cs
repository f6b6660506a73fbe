using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// The custom game screen's primary command: leaves the screen for the play screen.
/// </summary>
internal sealed class CustomGameReturnToPlayScreenCommand : ICommand
{
	[Inject]
	internal IInputService navigation { private get; set; }

	public void Execute()
	{
		navigation.PopCurrentNavigationState(true);
		navigation.NavigateToScreen(GuiScreens.PlayScreen);
	}
}
