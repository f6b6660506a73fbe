/// <summary>
/// The server's answer to a promotion request.
/// </summary>
internal sealed class PromotionResult
{
	/// <summary>
	/// Until its setter runs, each property keeps its default (false, zero or null), so a result
	/// that is never filled in reads as not succeeded, not promoted and without a reward.
	/// </summary>
	public bool succeeded { get; private set; }
	public PromotionResultCode resultCode { get; private set; }
	public bool promoted { get; private set; }
	public float progress { get; private set; }
	public string title { get; private set; }
	public string description { get; private set; }
	public string iconName { get; private set; }
	public string rewardName { get; private set; }
	public bool hasReward { get; private set; }
	public long timestamp { get; private set; }

	/// <summary>
	/// Each method writes exactly one property, and the private setters leave these methods as the
	/// only way for code outside the class to change a result, so a caller fills it field by field
	/// in any order.
	/// </summary>
	public void SetSucceeded(bool value) { succeeded = value; }
	public void SetResultCode(PromotionResultCode value) { resultCode = value; }
	public void SetPromoted(bool value) { promoted = value; }
	public void SetProgress(float value) { progress = value; }
	public void SetTitle(string value) { title = value; }
	public void SetDescription(string value) { description = value; }
	public void SetIconName(string value) { iconName = value; }
	public void SetRewardName(string value) { rewardName = value; }
	public void SetHasReward(bool value) { hasReward = value; }
	public void SetTimestamp(long value) { timestamp = value; }
}
