/*
 * Stores the argument passed to Inject, then on Execute routes it through the injected broadcaster
 * as a fire-weapon-effect network event, so Inject must run first.
 */
using Svelto.Command;
using Svelto.IoC;

internal sealed class FireWeaponCommand2 : Svelto.Command.Dispatcher.IDispatchableCommandWithDependency
{
    private FireWeaponArgs fireWeaponArgs;

    [Inject]
    public EventBroadcaster Bus { private get; set; }
    [Inject]
    public ConfigData EffectContext { private get; set; }

    public Svelto.Command.Dispatcher.IDispatchableCommand Inject(object arg)
    {
        // A non-FireWeaponArgs argument leaves this field null, and Execute then routes null.
        this.fireWeaponArgs = arg as FireWeaponArgs;
        return this;
    }

    public void Execute()
    {
        this.Bus.RouteEvent(RCNetwork.Events.NetworkEvent.FireWeaponEffect, this.fireWeaponArgs);
    }
}
