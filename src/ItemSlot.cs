/// <summary>
/// Weapon detail view: set-only name, description and two WeaponDetailsData blocks, plus a
/// read-only UITable.
/// </summary>
internal interface ItemSlot
{
  string weaponName { set; }

  string weaponDescription { set; }

  WeaponDetailsData weaponDetailsRRandCPU { set; }

  WeaponDetailsData weaponDetailsDetailedStats { set; }

  UITable table { get; }
}
