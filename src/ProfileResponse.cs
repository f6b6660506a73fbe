/// <summary>
/// Carries no fields; ProfileService uses it as its listener data type.
/// </summary>
internal sealed class ProfileResponse
{
}
