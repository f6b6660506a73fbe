/// <summary>
/// Value type wrapping one public int field named Value, copied on assignment like any struct.
/// </summary>
internal struct BapiData
{
  public int Value;
}
