/// <summary>
/// Empty sealed class that has agw as its base type and adds no members.
/// </summary>
internal sealed class dou : agw
{
}
