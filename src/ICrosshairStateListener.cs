/// <summary>
/// Told of crosshair changes: shot count, hitting, scoping and spread.
/// </summary>
internal interface ICrosshairStateListener
{
	void askh(int shotCount);
	void aski(bool isHitting);
	void OnScopingChanged(bool isScoping);
	void askc(float spread);
}
