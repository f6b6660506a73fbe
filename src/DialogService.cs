using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Records error events (a name, a message, a stack trace and extra details) in the client's log.
/// </summary>
internal static class DialogService
{
	public static void LogError(string name, string message, string stackTrace, Dictionary<string, string> extraInfo)
	{
		StringBuilder text = new StringBuilder(name);
		if (!string.IsNullOrEmpty(message))
			text.Append(": ").Append(message);
		if (extraInfo != null)
			foreach (KeyValuePair<string, string> info in extraInfo)
				text.Append(" [").Append(info.Key).Append('=').Append(info.Value).Append(']');
		if (!string.IsNullOrEmpty(stackTrace))
			text.Append('\n').Append(stackTrace);

		Utility.Console.LogError(text.ToString());
	}

	public static void LogError(Exception exception)
	{
		LogError(exception.GetType().Name, exception.Message, exception.StackTrace, null);
	}
}
