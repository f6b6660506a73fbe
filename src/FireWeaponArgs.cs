/// <summary>
/// The payload of a fire-weapon effect event.
/// </summary>
internal sealed class FireWeaponArgs : SerializableBase
{
}
