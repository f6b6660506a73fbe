/// <summary>
/// The widget of a weapon view.
/// </summary>
internal class WeaponViewWidget
{
}
