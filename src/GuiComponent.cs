/// <summary>
/// A GUI component made by the component factory: the view it drives and the view at the root of
/// its objects.
/// </summary>
internal class GuiComponent
{
	public ComponentView guiView;
	public ComponentView guiRoot;
}
