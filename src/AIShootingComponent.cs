/// <summary>
/// Whether an AI machine is shooting.
/// </summary>
internal sealed class AIShootingComponent
{
}
