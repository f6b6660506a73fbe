/// <summary>
/// Weapon slot state with get and set pairs for its GameObject, slot index, ammo count and
/// WeaponRaycast.
/// </summary>
internal interface IWeaponSlot
{
  UnityEngine.GameObject GetGameObject();

  void SetGameObject(UnityEngine.GameObject gameObject);

  int GetSlotIndex();

  void SetSlotIndex(int index);

  int GetAmmo();

  void SetAmmo(int ammo);

  WeaponRaycast GetRaycast();

  void SetRaycast(WeaponRaycast raycast);
}
