/// <summary>
/// Base of the lobby and game-mode operations that answer with a result; sending, parsing and
/// failure reporting are those of RequestBase.
/// </summary>
internal abstract class OperationRequestBase<T> : RequestBase<T>
{
    protected OperationRequestBase(string service, string server, int protocol) : base(service, server, protocol)
    {
    }

    /// <summary>
    /// For campaign operations, named by their operation code and failover policy.
    /// </summary>
    protected OperationRequestBase(byte operation, int failOverType, int protocol) : base(operation.ToString(), failOverType.ToString(), protocol)
    {
    }
}
