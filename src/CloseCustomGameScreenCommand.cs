using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// The custom game screen's secondary command: closes the screen and returns to the previous one.
/// </summary>
internal sealed class CloseCustomGameScreenCommand : ICommand
{
	[Inject]
	internal IInputService navigation { private get; set; }

	public void Execute()
	{
		navigation.PopCurrentNavigationState(true);
	}
}
