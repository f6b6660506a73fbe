using System.Collections.Generic;
using Svelto.Command;

/// <summary>
/// Selects the ordered item of a machine; the machine's selection stays until the next order.
/// </summary>
internal sealed class WeaponOrderCommand : IInjectableCommand<OrderContext>
{
    static readonly Dictionary<int, ItemDescriptor> _selectedItems = new Dictionary<int, ItemDescriptor>();

    OrderContext _context;

    public ICommand Inject(OrderContext context)
    {
        _context = context;
        return this;
    }

    public void Execute()
    {
        _selectedItems[_context.machineId] = _context.itemDescriptor;
    }

    /// <summary>
    /// The item the machine's last order selected; null before its first order.
    /// </summary>
    internal static ItemDescriptor GetSelectedItem(int machineId)
    {
        ItemDescriptor item;
        _selectedItems.TryGetValue(machineId, out item);
        return item;
    }
}
