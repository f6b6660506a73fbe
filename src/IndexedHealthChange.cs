/// <summary>
/// A change of health: the index of what changed (0 to 2), its current and its maximum health.
/// </summary>
internal struct IndexedHealthChange
{
	public readonly int changedIndex;
	public readonly float currentHealth;
	public readonly float maxHealth;

	public IndexedHealthChange(int index, float current, float max)
	{
		changedIndex = index;
		currentHealth = current;
		maxHealth = max;
	}
}
