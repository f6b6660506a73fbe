/*
 * Caches one Photon operation response per concrete subclass and replays it instead of sending the
 * request again. Execute checks the shared static cache first; CacheResponse fills it on the first
 * response, and ClearCache removes the entry so the next Execute sends again.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;

abstract class CachedOperation : PhotonRequestBase
{
    public CachedOperation(string operationName, string serverName, int operationCode)
        : base(operationName, serverName, operationCode)
    {
        behaviour.SetAlternativeBehaviour(Application.Quit, StringLookup.iiz(115397293));
    }

    public override void Execute()
    {
        // Replays through base.CacheResponse, not this override, so the entry is not re-added and
        // no warning is logged.
        if (cachedResponses.ContainsKey(GetType()))
            base.CacheResponse(cachedResponses[GetType()]);
        else
            base.Execute();
    }

    public override void CacheResponse(OperationResponse operationResponse)
    {
        if (!cachedResponses.ContainsKey(GetType()))
            cachedResponses.Add(GetType(), operationResponse);
        else
            Utility.Console.LogWarning(GetType() + StringLookup.iiz(115436070));
        
        base.CacheResponse(operationResponse);
    }
    
    public void ClearCache()
    {
        cachedResponses.Remove(GetType());
    }

    private static Dictionary<Type, OperationResponse> cachedResponses = new Dictionary<Type, OperationResponse>();
}
