namespace Services.Web.Photon
{
    /// <summary>
    /// One weapon power level of the static data: its damage multiplier.
    /// </summary>
    public class WeaponPowerData
    {
        public WeaponPowerData( object data )
        {
            var dict = (System.Collections.IDictionary)data;
            damageMultiplier = Decode.Get<float>(dict, "damageMultiplier");
        }

        public float damageMultiplier { get; private set; }
    }
}
