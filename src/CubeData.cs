using System;
using System.Collections;

/// <summary>
/// One cube of a layout: its cube coordinate, the direction it expands in and, for any direction
/// but DownCenter, its up value. The GUI also takes it as the data behind a component; a plain
/// cube holds no list items, and kinds that list items override the three list calls.
/// </summary>
internal class CubeData
{
    public enum Direction : byte
    {
        DownCenter
    }

    public Byte3 position;
    public Direction expandDirection;
    public int up;

    /// <summary>
    /// Loads the items; a plain cube has nothing to load.
    /// </summary>
    public virtual IEnumerator LoadData()
    {
        yield break;
    }

    /// <summary>
    /// How many items the given list holds.
    /// </summary>
    public virtual int GetListItemCount(int list)
    {
        return 0;
    }

    /// <summary>
    /// The item at index in the given list.
    /// </summary>
    public virtual T GetListItem<T>(int index, int list)
    {
        throw new ArgumentOutOfRangeException("index", index, GetType().Name + " holds no items in list " + list);
    }
}
