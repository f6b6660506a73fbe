// Stand-in for the Photon network client (ExitGames.Client.Photon): the peer. The game's servers are not rebuilt, so this peer is in-process only: it opens no socket and reaches no address.
using System;
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    /// <summary>
    /// An in-process peer with no server behind it. Everything sent to it is queued and answered to
    /// its listener on the next <see cref="Service"/> or <see cref="DispatchIncomingCommands"/> call:
    /// <list type="bullet">
    /// <item>an operation gets an <see cref="OperationResponse"/> with <see cref="NoServerReturnCode"/>
    /// and the debug message "no server", unless an answer for its operation code was registered
    /// with <see cref="RegisterAnswer(byte, OperationResponse)"/> (tests only);</item>
    /// <item>a connect attempt gets <see cref="StatusCode.ExceptionOnConnect"/>: the peer never
    /// connects.</item>
    /// </list>
    /// Events the client raises are kept in <see cref="RaisedEvents"/>; events from a server are given
    /// to the listener's OnEvent by whoever plays the server (a test or the host).
    /// </summary>
    public class PhotonPeer
    {
        /// <summary>The return code of an operation that no registered answer covers.</summary>
        public const short NoServerReturnCode = -1;

        /// <summary>The debug message of an operation that no registered answer covers.</summary>
        public const string NoServerMessage = "no server";

        readonly object _lock = new object();
        readonly Queue<Action> _incoming = new Queue<Action>();
        readonly Dictionary<byte, Func<OperationRequest, OperationResponse>> _answers =
            new Dictionary<byte, Func<OperationRequest, OperationResponse>>();

        public PhotonPeer(IPhotonPeerListener listener, ConnectionProtocol protocolType)
        {
            Listener = listener;
            UsedProtocol = protocolType;
            DebugOut = DebugLevel.ERROR;
        }

        public IPhotonPeerListener Listener { get; set; }

        public ConnectionProtocol UsedProtocol { get; private set; }

        public DebugLevel DebugOut { get; set; }

        /// <summary>The address given to the last <see cref="Connect"/> call, kept as given and never used.</summary>
        public string ServerAddress { get; private set; }

        /// <summary>Operations sent so far, in all.</summary>
        public int OperationsSent { get; private set; }

        /// <summary>The events raised on this peer so far, oldest first: the event code and its content under key 245.</summary>
        public readonly List<EventData> RaisedEvents = new List<EventData>();

        /// <summary>
        /// Registers the answer to give, from now on, to every operation with that code (tests only).
        /// Each answer is a fresh copy carrying the request's operation code.
        /// </summary>
        public void RegisterAnswer(byte operationCode, OperationResponse response)
        {
            if (response == null)
                throw new ArgumentNullException("response");
            RegisterAnswer(operationCode, request => Copy(response));
        }

        /// <summary>Registers a function that answers every operation with that code (tests only).</summary>
        public void RegisterAnswer(byte operationCode, Func<OperationRequest, OperationResponse> answer)
        {
            if (answer == null)
                throw new ArgumentNullException("answer");
            lock (_lock)
                _answers[operationCode] = answer;
        }

        /// <summary>Removes the registered answer for that operation code, if any.</summary>
        public bool RemoveAnswer(byte operationCode)
        {
            lock (_lock)
                return _answers.Remove(operationCode);
        }

        /// <summary>
        /// Starts a connect attempt: returns true, and the next dispatch reports
        /// <see cref="StatusCode.ExceptionOnConnect"/> to the listener. No connection is ever made.
        /// </summary>
        public virtual bool Connect(string serverAddress, string applicationName)
        {
            ServerAddress = serverAddress;
            Enqueue(() =>
            {
                if (Listener != null)
                    Listener.OnStatusChanged(StatusCode.ExceptionOnConnect);
            });
            return true;
        }

        /// <summary>Nothing to close: the peer is never connected.</summary>
        public virtual void Disconnect()
        {
        }

        public virtual bool OpCustom(OperationRequest operationRequest, bool sendReliable, byte channelId, bool encrypt)
        {
            if (operationRequest == null)
                throw new ArgumentNullException("operationRequest");
            return Send(operationRequest);
        }

        /// <summary>Keeps the event: nothing goes on a wire. Returns true, as a peer that queued it.</summary>
        public virtual bool OpRaiseEvent(byte eventCode, object customEventContent, bool sendReliable, byte channelId)
        {
            lock (_lock)
                RaisedEvents.Add(new EventData { Code = eventCode, Parameters = new Dictionary<byte, object> { { 245, customEventContent } } });
            return true;
        }

        /// <summary>Nothing goes on a wire: answers are queued as operations are sent. Returns false.</summary>
        public virtual bool SendOutgoingCommands()
        {
            return false;
        }

        /// <summary>
        /// Delivers the oldest queued answer to the listener. Returns true while more answers wait.
        /// </summary>
        public virtual bool DispatchIncomingCommands()
        {
            Action next;
            lock (_lock)
            {
                if (_incoming.Count == 0)
                    return false;
                next = _incoming.Dequeue();
            }

            next();

            lock (_lock)
                return _incoming.Count > 0;
        }

        /// <summary>
        /// Delivers every answer queued before this call; anything sent from the listener's callbacks
        /// is answered on the following call.
        /// </summary>
        public virtual void Service()
        {
            SendOutgoingCommands();

            int count;
            lock (_lock)
                count = _incoming.Count;

            for (int i = 0; i < count; i++)
                if (!DispatchIncomingCommands())
                    break;
        }

        bool Send(OperationRequest request)
        {
            OperationsSent++;
            Enqueue(() =>
            {
                OperationResponse response = Answer(request);
                if (Listener != null)
                    Listener.OnOperationResponse(response);
            });
            return true;
        }

        OperationResponse Answer(OperationRequest request)
        {
            Func<OperationRequest, OperationResponse> answer;
            lock (_lock)
                _answers.TryGetValue(request.OperationCode, out answer);

            OperationResponse response = answer != null ? answer(request) : null;
            if (response == null)
            {
                response = new OperationResponse
                {
                    ReturnCode = NoServerReturnCode,
                    DebugMessage = NoServerMessage,
                };
            }

            response.OperationCode = request.OperationCode;
            if (response.Parameters == null)
                response.Parameters = new Dictionary<byte, object>();
            return response;
        }

        void Enqueue(Action item)
        {
            lock (_lock)
                _incoming.Enqueue(item);
        }

        static OperationResponse Copy(OperationResponse response)
        {
            return new OperationResponse
            {
                OperationCode = response.OperationCode,
                ReturnCode = response.ReturnCode,
                DebugMessage = response.DebugMessage,
                Parameters = response.Parameters == null
                    ? new Dictionary<byte, object>()
                    : new Dictionary<byte, object>(response.Parameters),
            };
        }
    }
}
