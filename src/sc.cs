/// <summary>
/// Makes event buses; each call makes a new one.
/// </summary>
internal interface sc
{
    IEventBus __na7fe85e85df89227544d51af();
}
