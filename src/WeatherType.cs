/// <summary>
/// Weather type: none at zero or snow at one.
/// </summary>
public enum WeatherType
{
    none = 0,
    snow = 1,
}
