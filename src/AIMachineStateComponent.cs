/// <summary>
/// The state of an AI machine's behaviour.
/// </summary>
internal sealed class AIMachineStateComponent
{
}
