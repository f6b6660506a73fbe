/*
 * Requests a unique slot identifier with operation code 177 and no parameters, then builds a
 * UniqueSlotIdentifier from the string in response parameter 54. isDone starts false and becomes
 * true only after a response has been processed, so a caller can poll it. Nothing here sets it
 * back to false.
 */
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

internal sealed class SlotIdentifierRequest : OperationRequestBase<UniqueSlotIdentifier>, IUniqueSlotRequest, IServiceRequest
{
    bool _isDone;

    public SlotIdentifierRequest() : base(StringLookup.Get(115383550), StringLookup.Get(115428764), 0)
    {
    }

    protected override byte GetOperationCode()
    {
        return 177;
    }

    public bool isDone
    {
        get
        {
            return _isDone;
        }
    }

    void setDone(bool isDone)
    {
        _isDone = isDone;
    }

    protected override OperationRequest CreateOperationRequest()
    {
        return new OperationRequest()
        {
            OperationCode = GetOperationCode()
        };
    }

    protected override UniqueSlotIdentifier ProcessResponse(OperationResponse response)
    {
        // The cast throws if parameter 54 is absent or not a string, and isDone then stays false.
        string slotIdString = (string)response.Parameters[54];
        UniqueSlotIdentifier slotIdentifier = new UniqueSlotIdentifier(slotIdString);
        setDone(true);

        return slotIdentifier;
    }

    /// <summary>
    /// The explicit interface method forwards to the base request's Execute.
    /// </summary>
    void IUniqueSlotRequest.Execute()
    {
        Execute();
    }
}
