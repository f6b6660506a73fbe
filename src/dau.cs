/// <summary>
/// The robot submission limits: the value a submitted robot is worth.
/// </summary>
internal sealed class dau
{
	public readonly int agvy;

	public dau(int submissionValue)
	{
		agvy = submissionValue;
	}
}
