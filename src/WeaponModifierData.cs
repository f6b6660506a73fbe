/// <summary>
/// The input data of an empty machine; registered as a machine's weapon modifiers.
/// </summary>
internal sealed class WeaponModifierData
{
}
