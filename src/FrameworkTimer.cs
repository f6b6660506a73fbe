/*
 * Counts whole seconds since StartTicking and notifies listeners when the count changes.
 * StartTicking stops any running routine and starts TickRoutine on the task runner, which polls
 * the UTC clock each step. StopTicking halts it and sends a final tick of 0; framework destruction
 * also calls it.
 */
using System;
using System.Collections;
using System.Threading;
using Svelto.Context;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using UnityEngine;

internal sealed class FrameworkTimer : IWaitForFrameworkDestruction
{
	private int elapsedSeconds;

	private ITaskRoutine taskRoutine;

	/// <summary>
	/// Starts as an empty delegate so onTick can be invoked without a null check.
	/// </summary>
	private Action<int> onTick = delegate
	{
	};

	[Inject]
	public IServiceRequestFactory RequestFactory
	{
		private get;
		set;
	}

	public void StartTicking()
	{
		if (taskRoutine != null)
		{
			taskRoutine.Stop();
		}
		taskRoutine = TaskRunner.Instance.AllocateNewTaskRoutine().SetEnumeratorProvider(TickRoutine);
		taskRoutine.Start(null, null);
	}

	public int GetElapsedSeconds()
	{
		return elapsedSeconds;
	}

	public void StopTicking()
	{
		if (taskRoutine != null)
		{
			taskRoutine.Stop();
			taskRoutine = null;
			onTick(0);
		}
	}

	void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
	{
		StopTicking();
	}

	private IEnumerator TickRoutine()
	{
		DateTime startTime = DateTime.UtcNow;
		while (true)
		{
			float elapsed = (float)(DateTime.UtcNow - startTime).TotalSeconds;
			int seconds = Mathf.FloorToInt(elapsed);
			// While the count is 0 this fires on every step, so listeners get repeated 0 ticks
			// during the first second; after that it fires once per change.
			if (seconds != elapsedSeconds || elapsedSeconds == 0)
			{
				onTick(seconds);
				elapsedSeconds = seconds;
			}
			yield return null;
		}
	}

	public void AddTickListener(Action<int> listener)
	{
		Action<int> action;
		Action<int> value;
		// Retries until onTick is swapped from the exact snapshot read, so concurrent adds and
		// removes are not lost.
		do
		{
			action = onTick;
			value = (Action<int>)Delegate.Combine(action, listener);
		}
		while (Interlocked.CompareExchange(ref onTick, value, action) != action);
	}

	public void RemoveTickListener(Action<int> listener)
	{
		Action<int> action;
		Action<int> value;
		do
		{
			action = onTick;
			value = (Action<int>)Delegate.Remove(action, listener);
		}
		while (Interlocked.CompareExchange(ref onTick, value, action) != action);
	}
}
