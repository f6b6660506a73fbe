using System.Collections;
using ExitGames.Client.Photon;

/// <summary>
/// The client's connection to the battle server the lobby found: its own Photon peer, connected to
/// the host and port, and serviced once a frame until the connect attempt has ended.
/// </summary>
internal sealed class GameServerConnection : IConnectionHandler, IPhotonPeerListener
{
	readonly PhotonPeer _peer;
	bool _connecting;

	public GameServerConnection()
	{
		_peer = new PhotonPeer(this, ConnectionProtocol.Udp);
	}

	public void OnConnect(string host, int port, NetworkConfig config, byte[] token)
	{
		_connecting = _peer.Connect(host + ":" + port, null);
		if (_connecting)
			Svelto.Tasks.TaskRunner.Instance.Run(ServiceWhileConnecting());
	}

	public void OnDisconnect()
	{
		_connecting = false;
		_peer.Disconnect();
	}

	IEnumerator ServiceWhileConnecting()
	{
		while (_connecting)
		{
			yield return null;

			_peer.Service();
		}
	}

	public void OnStatusChanged(StatusCode statusCode)
	{
		_connecting = false;
		if (statusCode != StatusCode.Connect)
			Utility.Console.LogError("Battle server connection: Photon status " + statusCode);
	}

	public void OnOperationResponse(OperationResponse operationResponse)
	{
	}

	public void OnEvent(EventData eventData)
	{
	}

	public void DebugReturn(DebugLevel level, string message)
	{
		Utility.Console.Log(message);
	}
}
