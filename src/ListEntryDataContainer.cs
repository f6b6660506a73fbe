/*
 * Holds one list entry's view and its index behind a generic pack and unpack interface. Every
 * constructor stores its data through PackData, and only the nested ListEntryData type is accepted
 * or returned.
 */
#nullable disable
using Robocraft;
using Robocraft.GUI;

internal sealed class ListEntryDataContainer
  : IGenericComponentDataContainer
{
  private ListEntryDataContainer.ListEntryData _data;

  public ListEntryDataContainer(ListEntryDataContainer.ListEntryData data) => this.PackData<ListEntryDataContainer.ListEntryData>(data);

  public ListEntryDataContainer(IGenericListEntryView view, int index)
  {
    ListEntryDataContainer.ListEntryData entryData = new ListEntryDataContainer.ListEntryData();
    entryData.Index = index;
    entryData.View = view;
    this.PackData<ListEntryDataContainer.ListEntryData>(entryData);
  }

  public ListEntryDataContainer(IGenericListEntryView view)
  {
    ListEntryDataContainer.ListEntryData entryData = new ListEntryDataContainer.ListEntryData();
    // Without an index, the entry defaults to position 0.
    entryData.Index = 0;
    entryData.View = view;
    this.PackData<ListEntryDataContainer.ListEntryData>(entryData);
  }

  public void PackData<T>(T data)
  {
    // Any other type argument is silently ignored, leaving the stored data unchanged.
    if ((object) typeof (T) != (object) typeof (ListEntryDataContainer.ListEntryData))
      return;
    this._data = (ListEntryDataContainer.ListEntryData) (object) data;
  }

  public T UnpackData<T>()
  {
    // Asking for any other type yields that type's default, such as null for a reference type or 0
    // for int, rather than throwing.
    if ((object) typeof (T) != (object) typeof (ListEntryDataContainer.ListEntryData))
      return default (T);
    return (T) (object) this._data;
  }

  internal struct ListEntryData
  {
    internal int Index;
    internal IGenericListEntryView View;
  }
}
