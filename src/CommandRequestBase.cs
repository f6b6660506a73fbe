using ExitGames.Client.Photon;

/// <summary>
/// Base of the requests that send a command and answer without a result: the command's code and
/// operation come from OperationCode and BuildRequest; sending and failure reporting are those of
/// PhotonRequestBase.
/// </summary>
internal abstract class CommandRequestBase : PhotonRequestBase
{
    protected CommandRequestBase(string service, string server, int protocol) : base(service, server, protocol)
    {
    }

    protected abstract byte OperationCode { get; }
    protected abstract OperationRequest BuildRequest();

    protected sealed override byte GetOperationCode()
    {
        return OperationCode;
    }

    protected sealed override OperationRequest CreateOperationRequest()
    {
        return BuildRequest();
    }
}
