/// <summary>
/// Implements ClockService, which declares no members, with an empty body.
/// </summary>
internal sealed class ClockServiceImpl : ClockService
{
}
