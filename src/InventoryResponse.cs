/// <summary>
/// A setting of the custom game: its key and its value.
/// </summary>
internal sealed class InventoryResponse
{
    public string settingKey;
    public string settingValue;
}
