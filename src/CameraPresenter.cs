/// <summary>
/// A presenter added to the legacy engines root as a component; dirty marks a view that needs
/// refreshing.
/// </summary>
internal class CameraPresenter : Svelto.ES.Legacy.IComponent
{
	protected bool dirty;
}
