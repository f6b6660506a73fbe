/*
 * Subclasses supply the view and the Refresh step. SetHandler swaps the data source so that
 * Refresh listens to one source at a time. The explicit IComponentEditor.SetCurrentItem binds the
 * view back to this presenter, so messages the view bubbles up reach HandleMessage.
 */
using Robocraft.GUI;

/// <summary>
/// Presenter of one GUI component: holds its view, its name and the data source behind it, and
/// refreshes the view whenever that data changes.
/// </summary>
internal abstract class ComponentPresenter : IComponentEditor
{
    DataSourceBase _dataSource;
    string _name = string.Empty;

    public abstract ComponentView GetCurrentItem();

    public abstract void SetCurrentItem(ComponentView view);

    protected abstract void Refresh();

    protected abstract void OnIndexChanged(int index, int column);

    public virtual void HandleMessage(GenericComponentMessage message)
    {
    }

    public string GetCurrentName()
    {
        return _name;
    }

    public void SetCurrentName(string name)
    {
        _name = name;
    }

    public void SetHandler(CubeData data)
    {
        // Unsubscribing from the old source first stops a replaced source from still triggering
        // Refresh.
        if (_dataSource != null)
        {
            _dataSource.RemoveDataChangedListener(Refresh);
        }
        // Null data, or data that is not a DataSourceBase, leaves no source, and Refresh gets no
        // listener.
        _dataSource = data as DataSourceBase;
        if (_dataSource != null)
        {
            _dataSource.AddDataChangedListener(Refresh);
        }
    }

    public void ResetSelection()
    {
        SetHandler(null);
    }

    void IComponentEditor.SetCurrentItem(ComponentView item)
    {
        SetCurrentItem(item);
        if (item != null)
        {
            item.BindPresenter(this);
        }
    }

    void IComponentEditor.Refresh()
    {
        Refresh();
    }

    protected DataSourceBase GetDataSource()
    {
        return _dataSource;
    }
}
