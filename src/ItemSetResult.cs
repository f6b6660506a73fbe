/// <summary>
/// The grade segments: the grade each segment starts at (ascending), the final segment's index
/// and the grade the final segment ends at.
/// </summary>
internal sealed class ItemSetResult
{
	public readonly uint[] segmentStarts;
	public readonly uint finalSegment;
	public readonly uint finalSegmentEnd;

	public ItemSetResult(uint[] segmentStarts, uint finalSegment, uint finalSegmentEnd)
	{
		this.segmentStarts = segmentStarts;
		this.finalSegment = finalSegment;
		this.finalSegmentEnd = finalSegmentEnd;
	}
}
