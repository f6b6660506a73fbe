/*
 * Exposes a settable DispatchOnChange bool event for inventory repopulation.
 */
using Svelto.ECS;

interface IInventoryEvents
{
    DispatchOnChange<bool> inventoryRepopulatedEvent { get; set; }
}
