/// <summary>
/// Result of a promotion request: Success first, then failure reasons such as expiry.
/// </summary>
public enum PromotionResultCode
{
    Success,
    InvalidBundleId,
    InvalidPromotionId,
    Expired,
    NotStarted,
    AlreadyAwarded,
    Consumed,
    BundleIdAlreadyAwarded
}
