using System.Collections.Generic;

namespace Services
{
    /// <summary>
    /// The order in which a machine picks its weapons, as item descriptor keys.
    /// </summary>
    internal class WeaponOrder
    {
        readonly List<int> _itemDescriptorKeys = new List<int>();

        /// <summary>
        /// The key at the front of the order; an empty order throws ArgumentOutOfRangeException.
        /// </summary>
        public int GetFirstItemDescriptorKey()
        {
            return _itemDescriptorKeys[0];
        }
    }
}
