using Svelto.ECS;

/// <summary>
/// A capture point: the zone the HUD checks the local machine against and the objective its
/// capture events colour, built under 1312 plus the point's index, the id those engines look it up
/// by.
/// </summary>
internal sealed class CaptureObjectiveEntityDescriptor : GenericEntityDescriptor<CaptureZoneView, CaptureObjectiveEntityView>
{
}
