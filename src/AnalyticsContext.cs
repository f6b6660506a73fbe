using System.Collections.Generic;

/// <summary>
/// One analytics event being written: its name and its values in order.
/// </summary>
internal sealed class AnalyticsContext
{
    readonly List<object> _values = new List<object>();

    public string EventName { get; private set; }

    public void Record(string eventName, params object[] values)
    {
        EventName = eventName;
        _values.Clear();
        _values.AddRange(values);
    }

    public override string ToString()
    {
        return EventName + ": " + string.Join(", ", _values);
    }
}
