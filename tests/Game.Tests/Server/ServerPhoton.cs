using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;
using UnityEngine;

// Answers requests on the client's Photon peer for one run, then takes the answer away again.
internal static class ServerPhoton
{
    internal static PhotonPeer Peer
    {
        get { return PhotonRequestChannel.Instance.peer; }
    }

    internal static Dictionary<byte, object> Sent;

    internal static void Answer(byte op, Dictionary<byte, object> parameters, Action run, short returnCode = 0)
    {
        Sent = null;
        if (parameters != null)
            Peer.RegisterAnswer(op, request =>
            {
                Sent = request.Parameters;
                return new OperationResponse { ReturnCode = returnCode, Parameters = parameters, DebugMessage = "refused" };
            });
        try
        {
            run();
            FrameLoop.Run(3, 0.02f);
        }
        finally
        {
            Peer.RemoveAnswer(op);
        }
    }

    internal static TaskService<T> Run<T>(IAnswerOnComplete<T> request, byte op, Dictionary<byte, object> parameters)
    {
        TaskService<T> task = request.AsTask();
        Answer(op, parameters, task.Execute);
        return task;
    }

    internal static TaskService Run(IAnswerOnComplete request, byte op, Dictionary<byte, object> parameters)
    {
        TaskService task = request.AsTask();
        Answer(op, parameters, task.Execute);
        return task;
    }

    // The contents of the events with that code raised on the game server connection's peer.
    internal static List<object> Raised(IConnectionHandler connection, RCNetwork.Events.NetworkEvent networkEvent)
    {
        var peer = (PhotonPeer)typeof(GameServerConnection).GetField("_peer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(connection);
        return peer.RaisedEvents.FindAll(e => e.Code == (byte)networkEvent).ConvertAll(e => e.Parameters[245]);
    }
}

// What the engine does from a prefab or on input: fills serialized fields, sends messages by name.
internal static class ServerEngine
{
    const System.Reflection.BindingFlags Members = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;

    internal static void Serialize(object target, string field, object value)
    {
        target.GetType().GetField(field, Members).SetValue(target, value);
    }

    internal static void Message(object target, string method)
    {
        target.GetType().GetMethod(method, Members).Invoke(target, null);
    }
}
