/// <summary>
/// An interface with no members, implemented by ClockServiceImpl.
/// </summary>
internal interface ClockService
{
}
