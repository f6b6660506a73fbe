/// <summary>
/// Int level and float progress, each read and written through methods.
/// </summary>
interface ILevelProgress
{
	int GetLevel();
	void SetLevel(int level);
	float GetProgress();
	void SetProgress(float progress);
}
