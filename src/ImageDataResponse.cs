/// <summary>
/// A player's encrypted inventory and management hash.
/// </summary>
internal sealed class ImageDataResponse
{
    public byte[] EncryptedInventory;
    public byte[] ManagementHash;
}
