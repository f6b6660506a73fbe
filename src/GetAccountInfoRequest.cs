/*
 * Fetches session info. It answers from ClientCache unless MarkCached was called, in which case it
 * makes the Photon request and caches the result.
 */
using System;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

internal sealed class GetAccountInfoRequest : RequestBase<SessionInfo>, ICacheableRequest, IAnswerOnComplete<SessionInfo>
{
 bool isMarked;

 public GetAccountInfoRequest() : base("Analytics Photon Comm", StringLookup.Get(115528783), 0)
 {}
 
 protected override byte GetOperationCode()
 {
  return 19;
 }

 public void MarkCached()
 {
  isMarked = true;
 }

 public override void Execute()
 {
  // Without the mark no request is sent: the answer is a copy of the cached session, or null when
  // none is cached.
  if (isMarked)
   base.Execute();
  else if (ClientCache.session != null)
   GetAnswer().succeed(ClientCache.session.Copy());
  else
   GetAnswer().succeed(null);
 }

 protected override SessionInfo ProcessResponse(OperationResponse operationResponse)
 {
  var parameters = operationResponse.Parameters;

  // A response without the ticket parameter yields null and leaves the cache unchanged.
  if (parameters.ContainsKey(19))
  {
   string sessionTicket = (string)parameters[19];
   string playerId = (string)parameters[75];
   bool doNotTrack = (bool)parameters[13];
   int sensitivityLevel = (int)parameters[14];

   ClientCache.session =
    new SessionInfo(sessionTicket, playerId, new AvatarDefinition(doNotTrack, sensitivityLevel));

   return ClientCache.session.Copy();
  }
  return null;
 }

 protected override OperationRequest CreateOperationRequest()
 {
  return new OperationRequest
         {
          OperationCode = GetOperationCode(),
         };
 }

 protected override void OnFailed(Exception e)
 {
  Utility.Console.LogError("Analytics consent photon call failure:" + e);

  // A failure clears the cache and still succeeds with null, so callers see no session rather than
  // an error.
  ClientCache.session = null;
  GetAnswer().succeed(null);
 }
}
