namespace Payload
{
    /// <summary>
    /// The weapon slot of a ship entity; no member of it is read.
    /// </summary>
    internal interface WeaponComponent
    {
    }
}
