using System;

namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Asks to save the tutorial bay; it carries no results and is executed once the save is done.
	/// </summary>
	internal sealed class SaveTutorialBayPlaymakerRequest : PlayMakerDataRequest<object>
	{
		public SaveTutorialBayPlaymakerRequest(Action<object> onExecuted) : base(onExecuted)
		{
		}
	}
}
