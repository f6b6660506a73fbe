public enum ShopItemType
{
    NOLONGERUSED_Crate, //Deprecated - Do not remove as it would shift the values for Premium and Cube which are being saved everywhere(storage and figures)
    Premium,
    Cube,
    PremiumForLife, //Deprecated - Do not remove as it would shift the values for Premium and Cube which are being saved everywhere(storage and figures)
    /// <summary>
    /// CosmeticCredits is 4 because the deprecated entries above keep 0 and 3.
    /// </summary>
    CosmeticCredits,
    RoboPass,
    RobitsBundle
}
