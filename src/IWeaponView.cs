/// <summary>
/// Exposes a read-only ItemSize weapon size and a write-only highlight flag.
/// </summary>
internal interface IWeaponView
{
  ItemSize weaponSize { get; }

  bool highlighted { set; }
}
