/*
 * Collects ready handlers for a name data source; Begin and End do nothing.
 */
using System;
using System.Collections.Generic;

internal sealed class NameProviderImpl : NameProvider
{
	readonly NameDataSource _dataSource;
	readonly List<Action> _onReady = new List<Action>();

	public NameProviderImpl(NameDataSource dataSource)
	{
		_dataSource = dataSource;
	}

	public void AddOnReady(Action handler)
	{
		_onReady.Add(handler);
	}

	public void RemoveOnReady(Action handler)
	{
		// Removes only the first match, so a handler added twice must be removed twice.
		_onReady.Remove(handler);
	}

	public void Begin()
	{
	}

	public void End()
	{
	}
}
