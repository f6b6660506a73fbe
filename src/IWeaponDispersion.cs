/// <summary>
/// Recoil, spread and sway floats, each with a getter and a setter.
/// </summary>
interface IWeaponDispersion
{
    float GetRecoil();
    void SetRecoil(float recoil);
    float GetSpread();
    void SetSpread(float spread);
    float GetSway();
    void SetSway(float sway);
}
