/*
 * Turns a Photon operation response into a typed result through the subclass's _ComposeResult and
 * passes it to the stored answer's succeed callback.
 */
using System;
using ExitGames.Client.Photon;

abstract class PhotonRequest<T> : PhotonServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<T>
{
    protected abstract T _ComposeResult(OperationResponse response);
    public PhotonRequest(string service, string ipPortOrAlias, int protocol) : base(service, ipPortOrAlias, protocol)
    {
    }
    public Svelto.ServiceLayer.IServiceAnswer<T> GetAnswer()
    {
        // The answer is kept in the inherited failureAnswer field, so the as-cast yields null if
        // that field holds an answer of another type.
        return failureAnswer as Svelto.ServiceLayer.IServiceAnswer<T>;
    }
    public Svelto.ServiceLayer.IServiceRequest SetAnswer(Svelto.ServiceLayer.IServiceAnswer<T> answer)
    {
        failureAnswer = answer;

        return this;
    }

    protected override void OnSuccess(OperationResponse response)
    {
        T result = default(T);

        try
        {
            result = _ComposeResult(response);
            OnAfterExecute();
        }
        catch (Exception e)
        {
            // Any exception from composing the result or from OnAfterExecute goes to OnFailed, and
            // succeed is then never called.
            OnFailed(e);
            return;
        }

        if (GetAnswer() != null && GetAnswer().succeed != null)
            GetAnswer().succeed(result);
    }
}
