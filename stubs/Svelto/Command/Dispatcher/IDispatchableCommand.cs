// Stand-in for the Svelto framework (Svelto.Command.Dispatcher): commands run by a dispatcher. Written from the calls in src/.
namespace Svelto.Command.Dispatcher
{
    /// <summary>A command a dispatcher runs (Execute) when its notification is dispatched.</summary>
    public interface IDispatchableCommand : ICommand
    {
    }

    /// <summary>A dispatchable command that first receives the dispatched value: Inject(value) then Execute().</summary>
    public interface IDispatchableCommandWithDependency : IDispatchableCommand
    {
        IDispatchableCommand Inject(object dependency);
    }
}
