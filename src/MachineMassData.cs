/// <summary>
/// Read-write float mass values, one for light and one for heavy machines.
/// </summary>
internal interface MachineMassData
{
  float lightMachineMass { get; set; }

  float heavyMachineMass { get; set; }
}
