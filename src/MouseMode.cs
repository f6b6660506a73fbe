/// <summary>
/// Two mode sets, each ending in undefined: map shown or hidden, and lock state.
/// </summary>
public enum MMode
{
    ShowMap,
    HideMap,
    undefined
}
public enum Mode
{
    Lock,
    Free,
    LockNoKeyInput,
    undefined
}
