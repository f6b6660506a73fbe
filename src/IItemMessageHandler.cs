/// <summary>
/// Extends IItemMessageHandlerBase with CubeData message handling and a Finish call.
/// </summary>
interface IItemMessageHandler : IItemMessageHandlerBase
{
    void HandleItemMessage(CubeData data);
    void Finish();
}
