using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// Connects to the battle host given by the injected HostConnectCommand.
/// </summary>
internal sealed class ConnectCommand : IInjectableCommand<HostConnectCommand>
{
	HostConnectCommand _host;

	[Inject]
	internal IConnectionHandler ConnectionHandler { private get; set; }

	public ICommand Inject(HostConnectCommand host)
	{
		_host = host;
		return this;
	}

	public void Execute()
	{
		ConnectionHandler.OnConnect(_host.hostAddress, _host.hostPort, _host.config, _host.token);
	}
}
