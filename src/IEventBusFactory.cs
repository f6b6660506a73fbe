/// <summary>
/// Makes event buses; each call makes a new one.
/// </summary>
internal interface IEventBusFactory
{
    IEventBus BuildEventBus();
}
