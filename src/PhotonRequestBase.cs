using System;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

/// <summary>
/// Base of the requests that answer without a result: builds the operation, sends it through the
/// client's Photon channel, hands a successful answer to CacheResponse and reports any failure
/// through the answer's failed callback (or the log when there is none).
/// </summary>
internal abstract class PhotonRequestBase : IAnswerOnComplete, IServiceRequest
{
    protected readonly ServiceBehaviour behaviour;

    IServiceAnswer _answer;

    protected PhotonRequestBase(string service, string server, int protocol)
    {
        behaviour = new ServiceBehaviour(service, server, protocol)
        {
            MainBehaviour = Execute,
        };
    }

    protected abstract byte GetOperationCode();
    protected abstract OperationRequest CreateOperationRequest();

    /// <summary>
    /// Reads what the request needs from a successful answer; nothing by default.
    /// </summary>
    protected virtual void ProcessResponse(OperationResponse response)
    {
    }

    public IServiceRequest SetAnswer(IServiceAnswer answer)
    {
        _answer = answer;
        return this;
    }

    public virtual void Execute()
    {
        try
        {
            OperationRequest request = CreateOperationRequest();
            request.OperationCode = GetOperationCode();

            if (PhotonRequestChannel.Instance.Send(request, OnResponse, OnConnectionFailed) == false)
                OnSendFailed(new Exception("operation not sent"));
        }
        catch (Exception e)
        {
            OnSendFailed(e);
        }
    }

    /// <summary>
    /// Takes a successful answer: processes it, then calls succeed.
    /// </summary>
    public virtual void CacheResponse(OperationResponse operationResponse)
    {
        try
        {
            ProcessResponse(operationResponse);
        }
        catch (Exception e)
        {
            OnFailed(e);
            return;
        }

        if (_answer != null && _answer.succeed != null)
            _answer.succeed();
    }

    void OnResponse(OperationResponse response)
    {
        if (response.ReturnCode != 0)
        {
            behaviour.reasonID = ServiceReasonCode.STR_REASON_CODE_SERVER_ERROR;
            behaviour.errorCode = response.ReturnCode;
            behaviour.serverReason = response.DebugMessage;
            OnFailed(new Exception(GetType().Name + ": " + response.DebugMessage));
            return;
        }

        CacheResponse(response);
    }

    void OnConnectionFailed(bool onConnect, Exception e)
    {
        behaviour.reasonID = onConnect ? ServiceReasonCode.STR_REASON_CODE_CONNECTION_FAILED : ServiceReasonCode.STR_REASON_CODE_SERVER_IS_NOT_AVAILABLE;
        OnFailed(e);
    }

    void OnSendFailed(Exception e)
    {
        behaviour.reasonID = ServiceReasonCode.STR_REASON_CODE_IMPOSSIBLE_TO_SEND_MESSAGE;
        OnFailed(e);
    }

    protected virtual void OnFailed(Exception e)
    {
        if (_answer != null && _answer.failed != null)
            behaviour.Failed(e, _answer, true);
        else
            Utility.Console.LogError(GetType() + " failed: " + e);
    }
}
