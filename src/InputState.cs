/// <summary>
/// Write-only string label; it cannot be read back through this interface.
/// </summary>
interface InputState
{
    string label
    {
        set;
    }
}
