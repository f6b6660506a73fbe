/// <summary>
/// One collider of a shield.
/// </summary>
internal class ShieldCollider
{
}
