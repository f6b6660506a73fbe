/*
 * Handler for one Photon operation: it supplies the OperationRequest and receives responses,
 * errors, and failures flagged as fatal or not. It also reports whether a retry is allowed.
 */
using ExitGames.Client.Photon;

interface IPhotonOperationHandler
{
    bool CanRetry();
    void OnResponse(OperationResponse response);
    OperationRequest GetRequest();
    void OnError(global::System.Exception exception);
    void OnFailure(bool isFatal, global::System.Exception exception);
}
