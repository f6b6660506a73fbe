/*
 * Current ItemSize filter plus a settable DispatchOnChange event for filter changes.
 */
using Svelto.ECS;

interface IItemFilter
{
    ItemSize filterMethod { get; }

    DispatchOnChange<ItemSize> filterMethodChangedEvent { get; set; }
}
