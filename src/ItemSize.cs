/// <summary>
/// Weapon tiers T0 to T5 as multiples of 100; zero means not a weapon.
/// </summary>
public enum ItemSize
{
    NotAWeapon = 0, // === 0
    T0 = 0x64, // === 100
    T1 = 0xC8, // === 200
    T2 = 0x12C, // === 300
    T3 = 0x190, // === 400
    T4 = 0x1F4, // === 500
    T5 = 0x258 // === 600
}
