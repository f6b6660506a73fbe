/// <summary>
/// The value of a rule entry.
/// </summary>
internal class RuleEntryValue
{
}
