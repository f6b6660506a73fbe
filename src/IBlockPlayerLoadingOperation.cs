using Svelto.ServiceLayer;

/// <summary>
/// Sends the account status; answered with the status and flags the server holds.
/// </summary>
internal interface IBlockPlayerLoadingOperation : IServiceRequest<int>, IAnswerOnComplete<CheckAccountStatusResult>
{
}
