/// <summary>
/// Told of crosshair changes: shot count, hitting, scoping and spread.
/// </summary>
internal interface exo
{
	void askh(int shotCount);
	void aski(bool isHitting);
	void __n7e2db370219b7a86cb3273f7(bool isScoping);
	void askc(float spread);
}
