namespace HSDataStructures
{
    /// <summary>
    /// The hover stats of a machine: the dirty flag, the enabled part count, the carry and the
    /// averaged movement values the hover engine works out from its parts.
    /// </summary>
    internal interface IHoverStatsComponent
    {
        bool IsStatsDirty();
        void SetStatsDirty(bool dirty);
        int GetPartCount();
        void SetPartCount(int partCount);
        void SetCarryMass(float carryMass);
        void SetMassPerPart(float massPerPart);
        float GetPower();
        void SetPowerRatio(float powerRatio);
        void SetHeightChangeSpeed(float heightChangeSpeed);
        void SetAcceleration(float acceleration);
        void SetTurnTorque(float turnTorque);
        void SetMaxAngularVelocity(float maxAngularVelocity);
        void SetMaxHoverHeight(float maxHoverHeight);
        void SetHoverHeight(float hoverHeight);
        void SetLateralDamping(float lateralDamping);
    }
}
