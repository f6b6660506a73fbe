/// <summary>
/// One vote threshold as the server describes it: three texts and the vote count that reaches it.
/// </summary>
internal sealed class ThresholdData
{
	public readonly string name;
	public readonly string title;
	public readonly string description;
	public readonly int threshold;

	public ThresholdData(string name, string title, string description, int threshold)
	{
		this.name = name;
		this.title = title;
		this.description = description;
		this.threshold = threshold;
	}
}
