/// <summary>
/// Write-only needsReposition flag; it cannot be read back through this interface.
/// </summary>
interface IRepositionable
{
    bool needsReposition {set;}
}
