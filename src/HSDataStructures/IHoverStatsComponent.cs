namespace HSDataStructures
{
    /// <summary>
    /// The hover stats of a machine: the dirty flag, the enabled part count, the carry and the
    /// averaged movement values the hover engine works out from its parts.
    /// </summary>
    internal interface IHoverStatsComponent
    {
        bool __n20f213d1a2e8c4ef7d1865a2();
        void __n74ad228b091239a7720792fa(bool dirty);
        int __n6fa52993a238e78f2c63306a();
        void __n3df87b8ad648e125940499d0(int partCount);
        void __nb1a057a77277f287295824de(float carryMass);
        void __nbd11d9ef06064886bc3c03c9(float massPerPart);
        float __n2b8e8bca5330bede7c646a86();
        void __n4d4c6ffee089573589dec17e(float powerRatio);
        void __ncdfb49e2f0a7b5c9e68f48ca(float heightChangeSpeed);
        void __nb203a658e71929fd70b1b76e(float acceleration);
        void __n9d5dbe1c8f77795feb10e117(float turnTorque);
        void __n6d5d4ae3b869d62617f06172(float maxAngularVelocity);
        void __n6c30d021b0227ecc3d366a44(float maxHoverHeight);
        void __nc0902af22910ea21530a68bd(float hoverHeight);
        void __ndffda3c0ae46a8f2a53805ab(float lateralDamping);
    }
}
