/// <summary>
/// Item kind: weapon, module, movement or cosmetic, with zero meaning not functional.
/// </summary>
public enum ItemType
{
    NotAFunctionalItem = 0,
    Weapon = 1,
    Module = 2,
    Movement = 3,
    Cosmetic = 4
}
