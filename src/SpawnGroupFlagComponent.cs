/// <summary>
/// The flag of an AI machine's spawn group.
/// </summary>
internal sealed class SpawnGroupFlagComponent
{
	public readonly bool flag;

	public SpawnGroupFlagComponent(bool flag)
	{
		this.flag = flag;
	}
}
