/*
 * Inject stores the dependency as ItemSaveData and returns the command, so it must run before
 * Execute. Execute queues the revision only when it is zero or more, then dispatches the item's
 * primary and secondary values with that revision either way.
 */
using Svelto.Command;
using Svelto.Command.Dispatcher;

sealed class DispatchCommand : IDispatchableCommandWithDependency
{
    [Svelto.IoC.Inject] internal AbilityDispatchService Dispatcher { get; set; }
    [Svelto.IoC.Inject] internal AbilityQueueService Processor { private get; set; }

    ItemSaveData _dependentObject;

    public IDispatchableCommand Inject(object dependentObject)
    {
        _dependentObject = dependentObject as ItemSaveData;

        return this;
    }

    public void Execute()
    {
        if (_dependentObject.GetRevision() >= 0)
        {
            Processor.Enqueue(_dependentObject.GetRevision());
        }

        Dispatcher.Dispatch(_dependentObject.GetPrimaryValues(), _dependentObject.GetSecondaryValues(), _dependentObject.GetRevision());
    }
}
