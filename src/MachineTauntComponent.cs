/// <summary>
/// The taunt a machine shows.
/// </summary>
internal sealed class MachineTauntComponent
{
}
