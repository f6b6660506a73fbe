/*
 * Each event is a multicast delegate seeded with an empty delegate, so notifying with no listeners
 * does nothing rather than throwing on null. Observe methods append a listener, and Notify methods
 * call every listener synchronously, in the order they were added.
 */
using System;

/// <summary>
/// Keeps the listeners of machine destruction and of target detection, and tells them of each.
/// </summary>
internal sealed class MachineEvents
{
    Action<MachineDestroyedEvent> _machineDestroyedListeners = delegate { };
    Action<int, int, bool> _targetDetectedListeners = delegate { };

    public void ObserveMachineDestroyed(Action<MachineDestroyedEvent> listener)
    {
        _machineDestroyedListeners += listener;
    }

    public void StopObservingMachineDestroyed(Action<MachineDestroyedEvent> listener)
    {
        // Removes the most recently added copy of this delegate, and a listener that was never
        // added leaves the list unchanged. The seeded empty delegate stays, so the field never
        // becomes null.
        _machineDestroyedListeners -= listener;
    }

    public void ObserveTargetDetected(Action<int, int, bool> listener)
    {
        _targetDetectedListeners += listener;
    }

    public void NotifyMachineDestroyed(MachineDestroyedEvent destroyedEvent)
    {
        _machineDestroyedListeners(destroyedEvent);
    }

    public void NotifyTargetDetected(int machineId, int targetId, bool isDetected)
    {
        _targetDetectedListeners(machineId, targetId, isDetected);
    }
}
