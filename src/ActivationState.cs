/// <summary>
/// Holds an active flag and an index, fixed once the internal constructor sets them.
/// </summary>
internal sealed class ActivationState : IActivationState
{
	internal ActivationState(bool isActive, int index)
	{
		IsActive = isActive;
		Index = index;
	}

	public int Index { get; private set; }

	public bool IsActive { get; private set; }
}
