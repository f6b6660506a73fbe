/// <summary>
/// Whether a machine is cloaked.
/// </summary>
internal sealed class MachineCloakComponent
{
}
