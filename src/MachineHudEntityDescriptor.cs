using Svelto.ECS;

/// <summary>
/// The HUD showing a machine's speed and altitude, built in the group of the machine's id.
/// </summary>
internal sealed class MachineHudEntityDescriptor : GenericEntityDescriptor<PlayerHUDViewDescriptor, AltitudeDisplayView>
{
}
