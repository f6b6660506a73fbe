using ExitGames.Client.Photon;

/// <summary>
/// A RequestBase whose operation code is a property and whose operation is built by BuildRequest;
/// sending, parsing with ProcessResponse and failure reporting are those of RequestBase.
/// </summary>
internal abstract class AnswerRequestBase<T> : RequestBase<T>
{
	protected AnswerRequestBase(string service, string server, int protocol) : base(service, server, protocol)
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
