/// <summary>
/// Writes the client's analytics events into their context and logs them.
/// </summary>
internal static class AnalyticsEvents
{
    /// <summary>
    /// Logs the queue type, then the wait time.
    /// </summary>
    public static void LogQueueExit(AnalyticsContext context, object queueType, object waitTime)
    {
        Send(context, "QueueExit", queueType, waitTime);
    }

    public static void LogCounterIncrement(AnalyticsContext context, object start, object end)
    {
        Send(context, "CounterIncrement", start, end);
    }

    /// <summary>
    /// The seven values keep their order, so the logged line lists value1 first and value7 last.
    /// </summary>
    public static void LogBattleResult(AnalyticsContext context, object value1, object value2, object value3, object value4,
                                       object value5, object value6, object value7)
    {
        Send(context, "BattleResult", value1, value2, value3, value4, value5, value6, value7);
    }

    public static void LogLevelResult(AnalyticsContext context, object value1, object value2, object value3, object value4,
                                      object value5, object value6)
    {
        Send(context, "LevelResult", value1, value2, value3, value4, value5, value6);
    }

    /// <summary>
    /// Overwrites the shared context's name and values, then logs its text; LogQueueExit with 3 and
    /// 12 logs "QueueExit: 3, 12".
    /// </summary>
    static void Send(AnalyticsContext context, string eventName, params object[] values)
    {
        // Record must come first, since ToString reads whatever name and values the context holds
        // at that moment.
        context.Record(eventName, values);
        Utility.Console.Log(context.ToString());
    }
}
