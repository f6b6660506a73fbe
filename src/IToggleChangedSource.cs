/*
 * Supplies a DispatchOnChange bool event for toggle changes.
 */
using Svelto.ECS;

interface IToggleChangedSource
{
    DispatchOnChange<bool> GetToggleChangedEvent();
}
