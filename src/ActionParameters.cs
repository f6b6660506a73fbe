/// <summary>
/// The seven values of a battle-result analytics event.
/// </summary>
internal sealed class ActionParameters
{
    /// <summary>
    /// Holds the seven parameters in constructor order: GetParameterN reads index N minus one, so
    /// GetParameter1 returns parameter1 and GetParameter7 returns parameter7.
    /// </summary>
    readonly object[] _values;

    public ActionParameters(object parameter1, object parameter2, object parameter3, object parameter4, object parameter5,
                            object parameter6, object parameter7)
    {
        // The array always has exactly seven slots, so each getter's fixed index from 0 to 6 is in
        // range.
        _values = new[] { parameter1, parameter2, parameter3, parameter4, parameter5, parameter6, parameter7 };
    }

    public object GetParameter1() { return _values[0]; }
    public object GetParameter2() { return _values[1]; }
    public object GetParameter3() { return _values[2]; }
    public object GetParameter4() { return _values[3]; }
    public object GetParameter5() { return _values[4]; }
    public object GetParameter6() { return _values[5]; }
    public object GetParameter7() { return _values[6]; }
}
