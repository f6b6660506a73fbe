namespace PlayMaker
{
	/// <summary>
	/// A request for data raised by a PlayMaker graph: the handler assigns the results, then
	/// executes the request, which lets the waiting graph continue.
	/// </summary>
	internal interface IPlayMakerDataRequest
	{
		void AssignResults(object results);
		void Execute();
	}
}
