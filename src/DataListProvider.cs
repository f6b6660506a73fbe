/*
 * Keeps an in-memory copy of a DataSource's items as its single list, index 0. Refresh clears the
 * copy and refills it from the source's enumerator, so reads reflect the last refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Robocraft.GUI;
using Svelto.DataStructures;
using Svelto.ServiceLayer;

internal sealed class DataListProvider : CubeData
{
	private DataSource source;

	private FasterList<DataItem> items = new FasterList<DataItem>();

	public DataListProvider(DataSource dataSource)
	{
		source = dataSource;
	}

	public int GetItemCount(int list)
	{
		if (list != 0)
		{
			return 0;
		}
		return items.Count;
	}

	/// <summary>
	/// A negative index throws InvalidDataIndexException and an index at or past the count throws
	/// NoMoreDataException; list is only passed into these exceptions.
	/// </summary>
	public T GetItem<T>(int index, int list)
	{
		if (index < 0)
		{
			throw new InvalidDataIndexException(index, list, GetType().Name);
		}
		if (index >= GetItemCount(0))
		{
			throw new NoMoreDataException(index, list, GetType().Name);
		}
		return (T)(object)items[index];
	}

	public IEnumerator Refresh()
	{
		Refresh(null, null);
		return null;
	}

	public void Refresh(Action onLoaded, Action<ServiceBehaviour> onFailed)
	{
		items.FastClear();
		IEnumerator<DataItem> enumerator = source.GetEnumerator();
		while (enumerator.MoveNext())
		{
			items.Add(enumerator.Current);
		}
		if (onLoaded != null)
		{
			onLoaded();
		}
	}
}
