/// <summary>
/// The component of a unit entity: the view of the unit's camera.
/// </summary>
internal interface UnitComponent
{
	ViewFrustum __nb3301bb166240cb886c93a01();
}
