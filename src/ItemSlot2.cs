/// <summary>
/// The slot the GUI registers its screen states in; it also holds which shortcuts are available
/// and hears button clicks.
/// </summary>
internal interface ItemSlot2
{
	void __n223e0aad824214415459101d(IScreenState[] screenStates);
	void SetShortCutAvailabilityMode(ShortCutMode mode);
	ShortCutMode GetShortCutAvailabilityMode();
	void NotifyButtonClicked();
}
