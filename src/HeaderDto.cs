/// <summary>
/// One clan invite header as the social server lists it.
/// </summary>
internal sealed class HeaderDto
{
}
