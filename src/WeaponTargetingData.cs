/// <summary>
/// Value type of targeting settings: primary type, range and lock; secondary type, count, range and
/// lock; tertiary count and lock; and an override flag.
/// </summary>
internal struct WeaponTargetingData
{
  public Simulation.Hardware.Weapons.TargetType PrimaryTargetType;
  public int PrimaryTargetRange;
  public bool IsLocked;
  public Simulation.Hardware.Weapons.TargetType SecondaryTargetType;
  public int SecondaryTargetCount;
  public int SecondaryTargetRange;
  public bool IsSecondaryLocked;
  public int TertiaryTargetCount;
  public bool IsTertiaryLocked;
  public bool IsOverridden;
}
