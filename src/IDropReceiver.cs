/// <summary>
/// Checks whether an untyped object can be received, and receives dropped objects.
/// </summary>
interface IDropReceiver
{
    void ReceiveDrop(object item);
    bool CanReceiveObject(object item);
}
