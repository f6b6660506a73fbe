/// <summary>
/// The social headers loaded last, posted to the social screens.
/// </summary>
internal sealed class HeaderList
{
	public readonly HeaderDto[] headers;

	public HeaderList(HeaderDto[] headers)
	{
		this.headers = headers;
	}
}
