/*
 * Command carrying one integer: Inject stores it and returns the command for chaining, then
 * Execute applies it to the player context and records it in the value store.
 */
using System.Diagnostics;
using Svelto.Command;
using Svelto.IoC;

internal sealed class ApplyValueCommand : IInjectableCommand<int>, ICommand
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PlayerContext context;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PlayerValueStore store;

	private int value;

	[Inject]
	internal PlayerContext Context
	{
		private get
		{
			return context;
		}
		set
		{
			context = value;
		}
	}

	[Inject]
	internal PlayerValueStore Store
	{
		private get
		{
			return store;
		}
		set
		{
			store = value;
		}
	}

	/// <summary>
	/// Without a prior Inject, value keeps its default 0 and Execute applies and stores zero.
	/// </summary>
	public void Execute()
	{
		PlayerCommandTarget target = Context as PlayerCommandTarget;
		target.ApplyValue(value);
		Store.SetValue(value, 0u);
	}

	public ICommand Inject(int dependency)
	{
		value = dependency;
		return this;
	}
}
