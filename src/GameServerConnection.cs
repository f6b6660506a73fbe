using System;
using System.Collections;
using ExitGames.Client.Photon;
using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// The client's connection to the battle server the lobby found: its own Photon peer, connected to
/// the host and port, and serviced once a frame while connecting and connected. Status changes
/// reach the lobby: a connection makes it ready, a failure ends its join. Events go out on the peer
/// with their content under key 245, and the events that come in reach the event listeners.
/// </summary>
internal sealed class GameServerConnection : IConnectionHandler, IPhotonPeerListener
{
	const byte ContentKey = 245;

	readonly PhotonPeer _peer;
	bool _connecting;
	bool _connected;
	Action<byte, object> _eventListeners;

	[Inject] internal LobbyController Lobby { private get; set; }
	[Inject] internal ICommandFactory CommandFactory { private get; set; }

	public GameServerConnection()
	{
		_peer = new PhotonPeer(this, ConnectionProtocol.Udp);
	}

	public void OnConnect(string host, int port, NetworkConfig config, byte[] token)
	{
		_connecting = _peer.Connect(host + ":" + port, null);
		if (_connecting)
			Svelto.Tasks.TaskRunner.Instance.Run(ServiceWhileConnected());
	}

	public void OnDisconnect()
	{
		_connecting = false;
		_connected = false;
		_peer.Disconnect();
	}

	public void SendEvent(byte eventCode, object content)
	{
		_peer.OpRaiseEvent(eventCode, content, true, 0);
	}

	public void AddEventListener(Action<byte, object> listener)
	{
		_eventListeners += listener;
	}

	IEnumerator ServiceWhileConnected()
	{
		while (_connecting || _connected)
		{
			yield return null;

			_peer.Service();
		}
	}

	public void OnStatusChanged(StatusCode statusCode)
	{
		_connecting = false;
		_connected = statusCode == StatusCode.Connect;
		if (_connected)
		{
			Lobby.SetReady();
			return;
		}

		Utility.Console.LogError("Battle server connection: Photon status " + statusCode);
		switch (statusCode)
		{
			case StatusCode.ExceptionOnConnect:
				// Reports the failed queue to the server and fails the lobby's queue.
				CommandFactory.Build<RefreshCommand>().Execute();
				break;
			case StatusCode.DisconnectByServer:
				Lobby.OnServerError();
				break;
			case StatusCode.Exception:
				// A fatal error shows its own dialogue, so the lobby shows no other.
				CommandFactory.Build<ErrorCommand>().Inject("Photon status " + statusCode).Execute();
				Lobby.OnFatalError();
				break;
			default:
				Lobby.OnNetworkError();
				break;
		}
	}

	public void OnOperationResponse(OperationResponse operationResponse)
	{
	}

	public void OnEvent(EventData eventData)
	{
		object content;
		eventData.Parameters.TryGetValue(ContentKey, out content);
		if (_eventListeners != null)
			_eventListeners(eventData.Code, content);
	}

	public void DebugReturn(DebugLevel level, string message)
	{
		Utility.Console.Log(message);
	}
}
