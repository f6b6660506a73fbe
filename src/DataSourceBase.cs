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

    public override IEnumerator __nc56820ec99f886dd0797f21c()
    {
        return LoadItemsRoutine();
    }

    public override int __n853f5b6ff5e21469c4b5b9bd(int list)
    {
        return GetCount(list);
    }

    public override T __n4608c1ab23232dee17bf5906<T>(int index, int list)
    {
        return GetValue<T>(index, list);
    }

    public void AddDataChangedListener(Action onDataChanged)
    {
        _onDataChanged.Add(onDataChanged);
    }

    public void RemoveDataChangedListener(Action onDataChanged)
    {
        _onDataChanged.Remove(onDataChanged);
    }

    protected void upr()
    {
        for (int i = 0; i < _onDataChanged.Count; i++)
        {
            _onDataChanged[i]();
        }
    }

    protected void __n6459cac1d47ee7b22057a6ad(int index, int column)
    {
        if (index < 0)
        {
            throw new InvalidDataIndexException(index, column, GetType().Name);
        }
        if (index >= GetCount(column))
        {
            throw new NoMoreDataException(index, column, GetType().Name);
        }
    }
}
