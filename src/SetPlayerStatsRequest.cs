/*
 * Photon request that sends an account status value and reads the reply's status and flags into a
 * CheckAccountStatusResult.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

internal sealed class SetPlayerStatsRequest : ServiceRequestBase3<CheckAccountStatusResult>, IBlockPlayerLoadingOperation, IServiceRequest<int>
{
 int _accountStatus;
 
 public SetPlayerStatsRequest() : base(StringLookup.Get(115387656), StringLookup.Get(115452366), 0)
 {}

 /// <summary>
 /// Sets the value sent with the request; until this is called, it is 0.
 /// </summary>
 public void Inject(int accountStatus)
 {
  _accountStatus = accountStatus;
 }

 protected override byte GetOperationCode()
 {
  return 91;
 }
 
 protected override OperationRequest CreateOperationRequest()
 {
  OperationRequest operationRequest = new OperationRequest();
  operationRequest.OperationCode = GetOperationCode();
  operationRequest.Parameters = new Dictionary<byte, object>();

  // The status is the only parameter the request carries.
  operationRequest.Parameters[94] = _accountStatus;

  return operationRequest;
 }

 protected override CheckAccountStatusResult ProcessResponse(OperationResponse fabricOperationResponse)
 {
  // The reply parameter is read as a Hashtable, and two of its entries are cast to int for the
  // result.
  var scope = fabricOperationResponse.Parameters[96] as Hashtable;

  CheckAccountStatusResult result = new CheckAccountStatusResult();
  result.AccountStatus = (int) scope[StringLookup.Get(115430814)];
  result.AccountFlags = (int) scope[StringLookup.Get(115430829)];

  return result;
 }
}
