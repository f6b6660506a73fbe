using Svelto.Command;
using UnityEngine.SceneManagement;

/// <summary>
/// Leaves the match for matchmaking: loads the main scene again.
/// </summary>
internal sealed class QuitMatchCommand : ICommand
{
	public void Execute()
	{
		SceneManager.LoadSceneAsync(StringLookup.iiz(115364653));
	}
}
