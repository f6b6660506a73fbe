using System;

/// <summary>
/// Raises an event only when it has listeners.
/// </summary>
internal static class SafeEvent
{
	internal static void SafeRaise<T>(Action<T> handler, T value)
	{
		if (handler != null)
		{
			handler(value);
		}
	}
}
