/// <summary>
/// The answer data of its request.
/// </summary>
internal sealed class lq
{
}
