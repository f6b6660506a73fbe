/// <summary>
/// Read-write flag marking whether the implementer is above the cosmetic render limit.
/// </summary>
internal interface ICosmeticLimit
{
  bool isAboveCosmeticRenderLimit { get; set; }
}
