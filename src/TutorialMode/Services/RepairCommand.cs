using CaptureTheFlag;
using RCNetwork.Events;
using Svelto.Command;
using Svelto.IoC;

namespace TutorialMode.Services
{
    /// <summary>
    /// Sends a heal to the game server.
    /// </summary>
    internal sealed class RepairCommand : IInjectableCommand<RepairCommandData>
    {
        [Inject]
        public EventBroadcaster Dispatcher { private get; set; }

        RepairCommandData command;

        public ICommand Inject(RepairCommandData command)
        {
            this.command = command;
            return this;
        }

        public void Execute()
        {
            // The heal travels as a weapon effect, like hits and damage.
            Dispatcher.RouteEvent(NetworkEvent.FireWeaponEffect, command);
        }
    }
}
