/// <summary>
/// Told of crosshair changes: shot count, hitting, scoping and spread.
/// </summary>
internal interface ICrosshairStateListener
{
	void OnShotCountChanged(int shotCount);
	void OnHitStateChanged(bool isHitting);
	void OnScopingChanged(bool isScoping);
	void OnSpreadChanged(float spread);
}
