using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Small shared helpers: range tests, number texts and list removal.
/// </summary>
internal static class CollectionUtility
{
    /// <summary>
    /// True when the point lies within radius of the centre, the edge included.
    /// </summary>
    public static bool IsInRange(Vector3 point, Vector3 centre, float radius)
    {
        return (point - centre).sqrMagnitude <= radius * radius;
    }

    /// <summary>
    /// The text of a stat value.
    /// </summary>
    public static string FormatStatValue(float value)
    {
        return value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The text of a count.
    /// </summary>
    public static string FormatCount(int count)
    {
        return count.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Removes the element at index; the later elements move down by one.
    /// </summary>
    public static void RemoveAt<T>(IList<T> list, int index)
    {
        list.RemoveAt(index);
    }
}
