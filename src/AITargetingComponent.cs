/// <summary>
/// The target an AI machine is engaging.
/// </summary>
internal sealed class AITargetingComponent
{
}
