/// <summary>
/// Has no members of its own.
/// </summary>
internal sealed class Credentials
{
}
