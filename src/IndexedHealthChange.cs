/// <summary>
/// A change of health: the index of what changed (0 to 2), its current and its maximum health.
/// </summary>
internal struct IndexedHealthChange
{
	public readonly int mvd;
	public readonly float mve;
	public readonly float mvf;

	public IndexedHealthChange(int index, float current, float max)
	{
		mvd = index;
		mve = current;
		mvf = max;
	}
}
