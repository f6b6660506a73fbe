/// <summary>
/// Game command that is always runnable and logs one fixed message.
/// </summary>
internal sealed class LoggingTask : GameCommand
{
	public override void Run()
	{
		Utility.Console.Log(StringLookup.iiz(115397013));
	}

	public override bool CanRun()
	{
		return true;
	}
}
