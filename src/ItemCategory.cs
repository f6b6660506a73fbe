/// <summary>
/// Functional category of an item, grouped by numeric range: zero means not functional, movement
/// parts take 1 to 12, weapons run from 100 to 750, modules take 800 to 804 and energy takes 900.
/// Every value is explicit, so inserting a member shifts no other.
/// </summary>
public enum ItemCategory
{
    NotAFunctionalItem = 0x0, // === 0

    #region MOVEMENT ITEMS
    Wheel = 0x1, // === 1
    Hover = 0x2, // === 2
    Wing = 0x3, // === 3
    Rudder = 0x4, // === 4
    Thruster = 0x5, // === 5
    InsectLeg = 0x6, // === 6
    MechLeg = 0x7, // === 7
    Ski = 0x8, // === 8
    TankTrack = 0x9, // === 9
    Rotor = 0xA, // === 10
    SprinterLeg = 0xB, // === 11
    Propeller = 0xC,
    #endregion
    #region WEAPONS

    Laser = 0x64, // === 100
    Plasma = 0xC8, // === 200
    Mortar = 0xFA, // === 250
    Rail = 0x12C, // === 300
    Nano = 0x190, // === 400
    Tesla = 0x1F4, // === 500
    Aeroflak = 0x258, // === 600
    Ion = 0x28a, // === 650
    Seeker = 0x2BD, // === 701
    Chaingun = 0x2EE,

    #endregion

    #region MODULES
    ShieldModule = 0x320, // === 800
    GhostModule = 0x321, // === 801
    BlinkModule = 0x322, // === 802
    EmpModule = 0x323, // === 803
    WindowmakerModule = 0x324, // === 804


    #endregion

    #region ENERGY

    EnergyModule = 0x384,

    #endregion
}
