/// <summary>
/// The map visibility of the current custom game, as its raw value.
/// </summary>
internal static class edt
{
	public static int anwm;
}
