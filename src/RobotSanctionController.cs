using System;
using System.Collections;
using System.Collections.Generic;

using ChatServiceLayer.Photon;

using ExitGames.Client.Photon;

/// <summary>
/// Asks the server whether a robot has a pending sanction.
/// </summary>
internal sealed class RobotSanctionController
{
    /// <summary>
    /// Runs until the server answers: onChecked gets the sanction, or null when there is none;
    /// a failed check goes to onFailed (when given).
    /// </summary>
    public IEnumerator CheckPendingSanction(string robotId, Action<RobotSanction> onChecked, Action<Exception> onFailed)
    {
        bool answered = false;
        RobotSanction sanction = null;
        Exception failure = null;

        OperationRequest request = new OperationRequest();
        request.OperationCode = (byte)ChatOperationCode.CheckPendingSanctions;
        request.Parameters = new Dictionary<byte, object> { { (byte)ChatParameterCode.Guid, robotId } };

        Action<OperationResponse> onResponse = response =>
        {
            if (response.ReturnCode != 0)
                failure = new Exception(response.DebugMessage);
            else if (response.Parameters != null && response.Parameters.ContainsKey((byte)ChatParameterCode.Sanctions))
                sanction = new RobotSanction((string)response.Parameters[(byte)ChatParameterCode.Sanctions]);
            answered = true;
        };
        Action<bool, Exception> onConnectionFailed = (connecting, exception) =>
        {
            failure = exception;
            answered = true;
        };

        if (PhotonRequestChannel.Instance.Send(request, onResponse, onConnectionFailed) == false)
        {
            failure = new Exception("operation not sent");
            answered = true;
        }

        while (answered == false)
            yield return null;

        if (failure != null)
        {
            if (onFailed != null)
                onFailed(failure);
            yield break;
        }

        onChecked(sanction);
    }
}
