/// <summary>
/// Whether a target is ignored by target selection.
/// </summary>
internal interface ITargetStateComponent
{
    bool IsIgnored();
}
