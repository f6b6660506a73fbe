using UnityEngine;

/// <summary>
/// A GUI component made by the component factory, with the view it drives.
/// </summary>
internal class GuiComponent
{
	public MonoBehaviour aodq;
}
