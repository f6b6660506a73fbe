/// <summary>
/// A HUD panel whose visibility the HUD commands set.
/// </summary>
internal sealed class gzs
{
	public bool isVisible { get; private set; }

	public void SetVisible(bool visible)
	{
		isVisible = visible;
	}
}
