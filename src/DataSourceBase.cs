/*
 * Maps the CubeData list calls onto the abstract section, index and column API, and keeps the
 * change listeners that subclasses trigger through NotifyDataChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Svelto.ServiceLayer;

/// <summary>
/// Data behind GUI components: rows per section, values by index and column, loading by callback
/// or routine. Listeners are told whenever the data changes.
/// </summary>
internal abstract class DataSourceBase : CubeData
{
    readonly List<Action> _onDataChanged = new List<Action>();

    public abstract int GetCount(int section);

    public abstract T GetValue<T>(int index, int column);

    public abstract void LoadItems(Action onLoaded, Action<ServiceBehaviour> onFailed);

    public abstract IEnumerator LoadItemsRoutine();

    public override IEnumerator LoadData()
    {
        return LoadItemsRoutine();
    }

    public override int GetListItemCount(int list)
    {
        return GetCount(list);
    }

    /// <summary>
    /// The list number is passed on as the column, so subclasses read it there.
    /// </summary>
    public override T GetListItem<T>(int index, int list)
    {
        return GetValue<T>(index, list);
    }

    public void AddDataChangedListener(Action onDataChanged)
    {
        _onDataChanged.Add(onDataChanged);
    }

    public void RemoveDataChangedListener(Action onDataChanged)
    {
        // Only the first matching entry is removed, so a listener added twice is still called
        // once.
        _onDataChanged.Remove(onDataChanged);
    }

    protected void NotifyDataChanged()
    {
        // Listeners run in the order they were added; the count is reread on each pass, so one
        // added during the loop is called too.
        for (int i = 0; i < _onDataChanged.Count; i++)
        {
            _onDataChanged[i]();
        }
    }

    protected void ValidateIndex(int index, int column)
    {
        if (index < 0)
        {
            throw new InvalidDataIndexException(index, column, GetType().Name);
        }
        // The column doubles as the section: with GetCount(column) returning 3, index 3 throws
        // NoMoreDataException while 2 passes.
        if (index >= GetCount(column))
        {
            throw new NoMoreDataException(index, column, GetType().Name);
        }
    }
}
