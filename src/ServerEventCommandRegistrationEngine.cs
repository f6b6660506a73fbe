using System;
using RCNetwork.Events;
using Svelto.Command;
using Svelto.Command.Dispatcher;
using Svelto.Context;
using Svelto.ECS;
using Svelto.IoC;

/// <summary>
/// Once the framework is up, registers with the broadcaster the commands that the game server's
/// events run, each with the data type that reads its payload from the event's bytes, and relays its
/// machine-destroyed and target-detected events to the machine events (a destroyed machine also to
/// the observable of the machine destroy engine). The commands whose payload no layout of this part
/// reads (ApplyPresentation, DispatchRequest, RequestDispatch, SpawnBases, ToggleState) are not
/// registered: an event's content could not carry their data.
/// </summary>
internal sealed class ServerEventCommandRegistrationEngine : IEngine, IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
    readonly EventBroadcaster _eventBroadcaster;
    readonly MachineEvents _machineEvents;
    readonly SyncRelay _syncRelay;

    [Inject] internal ICommandFactory CommandFactory { private get; set; }
    [Inject] internal MachineDestroyedObservable MachineDestroyed { private get; set; }

    public ServerEventCommandRegistrationEngine(EventBroadcaster eventBroadcaster, MachineEvents machineEvents, SyncRelay syncRelay)
    {
        _eventBroadcaster = eventBroadcaster;
        _machineEvents = machineEvents;
        _syncRelay = syncRelay;
    }

    public void OnFrameworkInitialized()
    {
        _eventBroadcaster.RegisterCommand<ShipStatsSnapshot>(NetworkEvent.Ability, CommandFactory.Build<AbilityCommand>());
        _eventBroadcaster.RegisterCommand<ItemSaveData>(NetworkEvent.Dispatch, CommandFactory.Build<DispatchCommand>());
        _eventBroadcaster.RegisterCommand<Photon.Lobby.ChatMessage>(NetworkEvent.ForwardMessage, CommandFactory.Build<ForwardMessageCommand>());
        _eventBroadcaster.RegisterCommand<CubeLayoutData>(NetworkEvent.JoinParty, CommandFactory.Build<ForwardingCommand>());
        // The destroyed machine's id; the machine, the target and whether it is detected.
        _eventBroadcaster.RegisterCommand(NetworkEvent.MachineDestroyed, new RelayCommand(data =>
        {
            _machineEvents.NotifyMachineDestroyed(new MachineDestroyedEvent { targetMachineId = (int)data });
            MachineDestroyedData destroyed = new MachineDestroyedData { machineId = (int)data };
            MachineDestroyed.Dispatch(ref destroyed);
        }));
        _eventBroadcaster.RegisterCommand(NetworkEvent.TargetDetected, new RelayCommand(data =>
        {
            object[] detection = (object[])data;
            _machineEvents.NotifyTargetDetected((int)detection[0], (int)detection[1], (bool)detection[2]);
        }));
    }

    public void OnFrameworkDestroyed()
    {
    }

    sealed class RelayCommand : IDispatchableCommandWithDependency
    {
        readonly Action<object> _relay;
        object _data;

        public RelayCommand(Action<object> relay)
        {
            _relay = relay;
        }

        public IDispatchableCommand Inject(object data)
        {
            _data = data;
            return this;
        }

        public void Execute()
        {
            _relay(_data);
        }
    }
}
