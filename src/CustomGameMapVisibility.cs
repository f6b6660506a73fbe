/// <summary>
/// The map visibility of the current custom game, as its raw value.
/// </summary>
internal static class CustomGameMapVisibility
{
	public static int rawValue;
}
