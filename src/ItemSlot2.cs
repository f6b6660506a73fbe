/// <summary>
/// The slot the GUI registers its screen states in; it also holds which shortcuts are available
/// and hears button clicks.
/// </summary>
internal interface ItemSlot2
{
	void RegisterScreenStates(IScreenState[] screenStates);
	void SetShortCutAvailabilityMode(ShortCutMode mode);
	ShortCutMode GetShortCutAvailabilityMode();
	void NotifyButtonClicked();
}
