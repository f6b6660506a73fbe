using System.Collections.Generic;

namespace SocialServiceLayer.Common
{
    /// <summary>
    /// Collection helpers of the social layer.
    /// </summary>
    internal static class SocialCollectionHelpers
    {
        /// <summary>
        /// The values of a dictionary as a new array, in the dictionary's order.
        /// </summary>
        public static TValue[] ValuesToArray<TKey, TValue>(Dictionary<TKey, TValue>.ValueCollection values)
        {
            var array = new TValue[values.Count];
            values.CopyTo(array, 0);
            return array;
        }
    }
}
