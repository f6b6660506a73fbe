using System;

namespace PlayMaker.Tutorial
{
	/// <summary>
	/// A tutorial graph's data request: keeps the results assigned to it and hands them to the
	/// graph's continuation when executed.
	/// </summary>
	internal abstract class PlayMakerDataRequest<TResult> : IPlayMakerDataRequest where TResult : class
	{
		readonly Action<TResult> _onExecuted;
		TResult _results;

		protected PlayMakerDataRequest(Action<TResult> onExecuted)
		{
			_onExecuted = onExecuted;
		}

		public void AssignResults(object results)
		{
			_results = (TResult)results;
		}

		public void Execute()
		{
			_onExecuted(_results);
		}
	}
}
