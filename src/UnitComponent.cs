/// <summary>
/// The component of a unit entity: the view of the unit's camera.
/// </summary>
internal interface UnitComponent
{
	ViewFrustum GetViewFrustum();
}
