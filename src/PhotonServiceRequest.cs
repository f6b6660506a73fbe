/*
 * Base for Photon service requests. It supplies the shared send, response and failure paths, and
 * leaves subclasses to give the operation code, result key, retryable error code, error label,
 * body and success handling. Execute sends the request body through an executor, and
 * HandleResponse sorts each reply into success, service error or exception. Service errors and
 * send or connection failures end in OnFailed, which passes the error to the ServiceBehaviour with
 * the caller's failure answer or else only logs it. Requests implementing IShareableRequest use a
 * shared executor for their type, and all others get their own.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;
using UnityEngine;

internal abstract class PhotonServiceRequest : GenericService, IAnswerOnFail, IServiceRequest
{
 protected IServiceFailedAnswer failureAnswer;
 protected ServiceBehaviour behaviour;

 protected PhotonServiceRequest(string service, string ipPortOrAlias, int protocol) 
 {
  // The behaviour's main action is Execute, and its alternative action quits the application.
  behaviour = new ServiceBehaviour(service, ipPortOrAlias, protocol)
  {
   MainBehaviour = Execute,
  };
  behaviour.SetAlternativeBehaviour(Application.Quit, StringLookup.Get(115397293));
 }

 public IServiceRequest SetAnswer(IServiceFailedAnswer callback)
 {
  failureAnswer = callback;
  return this;
 }
 
 protected abstract byte OperationCode();
 protected abstract byte ResultParameterKey();
 protected abstract short RetryableErrorCode();
 protected abstract string ErrorLabel();
 protected abstract ConnectionInfo CreateRequestBody();
 protected abstract OperationRequest CreateOperationRequest();
 protected abstract void OnSuccess(OperationResponse operationResponse);

 public virtual bool IsCritical()
 {
  return false;
 }

 public OperationRequest Request()
 {
  var request = CreateOperationRequest();
  request.OperationCode = OperationCode();
  
  // Subclasses may leave Parameters null; an empty dictionary takes its place so callers can add
  // entries.
  if (request.Parameters == null)
   request.Parameters = new Dictionary<byte, object>();

  return request;
 }

 public void OnSendFailed(Exception e)
 {
  behaviour.reasonID = ServiceReasonCode.STR_REASON_CODE_IMPOSSIBLE_TO_SEND_MESSAGE;

  OnFailed(new Exception("Please restart the game. If you continue getting connection errors despite a working internet connection, please contact support"));
 }

 public void FailWith(bool onConnect, Exception e)
 {
  behaviour.serverReason = "Failure reason is given by network connection attempt failure";
  behaviour.reasonID = onConnect ? ServiceReasonCode.STR_REASON_CODE_CONNECTION_FAILED : ServiceReasonCode.STR_REASON_CODE_SERVER_IS_NOT_AVAILABLE;
  
  // A null exception is replaced, so OnFailed always receives one.
  OnFailed(e ?? new Exception("Failed but no exception!"));
 }

 public virtual void Execute()
 {
  CreateRequestExecutor().HandleLobbyEvent(CreateRequestBody());
 }

 protected virtual void OnFailed(Exception e)
 {
  if (failureAnswer != null && failureAnswer.failed != null)
   behaviour.Failed(e, failureAnswer, true);
  else
   Utility.Console.LogError(string.Format(StringLookup.Get(115451642), GetType(), e));
 }

 public virtual void HandleResponse(OperationResponse operationResponse)
 {
  switch (operationResponse.ReturnCode)
  {
   // Return codes -2 and -3 throw with the server's debug message instead of going through
   // OnFailed.
   case -2: 
   case -3:
    {
     throw new Exception(operationResponse.DebugMessage);
    }
  
   default:
   {
    // Any other return code, zero included, must carry the result key or an exception is thrown.
    if (operationResponse.Parameters.ContainsKey(ResultParameterKey()) == false)
    {
     throw new Exception("Missing operation result byte in response!");
    }

    if (operationResponse.ReturnCode != 0)
     ServiceReturnedError(operationResponse);
    else
     OnSuccess(operationResponse);
   }
   break;
  }
 }

 void ServiceReturnedError(OperationResponse fabricOperationResponse)
 {
  behaviour.reasonID = ServiceReasonCode.STR_REASON_CODE_SERVER_ERROR;
  behaviour.errorCode = fabricOperationResponse.ReturnCode;
  behaviour.guidParameterCode = String.Empty;
  if (!String.IsNullOrEmpty(fabricOperationResponse.DebugMessage))
  {
   string message = string.Format("{0}: {1}", GetType().Name, fabricOperationResponse.DebugMessage);

   // Only the retryable code shows an error dialog and records the debug message as
   // guidParameterCode. Other positive codes are only logged, and negative ones are not logged.
   if (fabricOperationResponse.ReturnCode == RetryableErrorCode())
   {
    behaviour.guidParameterCode = fabricOperationResponse.DebugMessage;
    DialogService.LogError(message, StringLookup.Get(115451464) + ErrorLabel(), null, null);
   }
   else if (fabricOperationResponse.ReturnCode > 0) Utility.Console.Log(message);    
  }

  OnFailed(new Exception("Described service found error: " + OperationCode() + " for proxy " + GetType()));
 }

 protected virtual void OnAfterExecute()
 { }

 IPhotonConnection CreateRequestExecutor()
 {
  // A shareable request is added to the executor that ProxyRequestExecutor.Instantiate returns for
  // this request's type.
  if (IsSharingRequests())
  {
   var requestExecutor = ProxyRequestExecutor.Instantiate(GetType());
   requestExecutor.AddProxyRequest(this);
   return requestExecutor;
  }
  return new SingleProxyRequestExecutor(this);
 }

 bool IsSharingRequests()
 {
  return this is IShareableRequest;
 }
}
