/// <summary>
/// The three switches of the authorization request.
/// </summary>
internal sealed class RequestOptions
{
	public readonly bool first;
	public readonly bool second;
	public readonly bool third;

	public RequestOptions(bool first, bool second, bool third)
	{
		this.first = first;
		this.second = second;
		this.third = third;
	}
}
