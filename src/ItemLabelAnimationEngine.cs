/*
 * Animates a single item-count label whenever an item count change is observed, and resets it when
 * its panel is hidden. Each change stops any running routine and starts a new one, held in
 * _taskRoutine, which is cleared when the routine ends or the panel hides. Both paths use the
 * first queried ItemLabelView.
 */
using System.Collections;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Observer;
using Svelto.Tasks;
using Svelto.Tasks.Enumerators;
using UnityEngine;

internal sealed class ItemLabelAnimationEngine : SingleEntityViewEngine<ItemLabelPanelView>, IQueryingEntityViewEngine
{
	private ITaskRoutine _taskRoutine;

	/// <summary>
	/// One waiter serves both pauses, so it is reset to each new length before it is yielded.
	/// </summary>
	private readonly WaitForSecondsEnumerator _waitForSeconds = new WaitForSecondsEnumerator(0.2f);

	public ItemLabelAnimationEngine(ItemCountObserver observer)
	{
		observer.AddAction(new ObserverAction<ItemCountChange>(OnItemCountChanged));
	}

	public IEntityViewsDB entityViewsDB { private get; set; }

	public void Ready()
	{
	}

	protected override void Add(ItemLabelPanelView obj)
	{
		obj.panelComponent.isShown.NotifyOnValueSet(OnShownChanged);
	}

	protected override void Remove(ItemLabelPanelView obj)
	{
		obj.panelComponent.isShown.StopNotify(OnShownChanged);
	}

	private void OnShownChanged(int entityId, bool isShown)
	{
		if (!isShown)
		{
			if (_taskRoutine != null)
			{
				_taskRoutine.Stop();
				_taskRoutine = null;
			}
			// Rewind, Sample, then Stop leaves the animation posed at its first frame rather than
			// wherever it stopped.
			FasterReadOnlyList<ItemLabelView> views = entityViewsDB.QueryEntityViews<ItemLabelView>();
			ItemLabelView view = views[0];
			view.animationComponent.animation.Rewind();
			view.animationComponent.animation.Sample();
			view.animationComponent.animation.Stop();
		}
	}

	private void OnItemCountChanged(ref ItemCountChange change)
	{
		// A new change stops the previous routine before replacing it.
		if (_taskRoutine != null)
		{
			_taskRoutine.Stop();
		}
		_taskRoutine = TaskRunner.Instance.AllocateNewTaskRoutine().SetEnumerator(AnimateLabel(change.fromValue, change.toValue, change.category));
		_taskRoutine.Start();
	}

	private IEnumerator AnimateLabel(int fromValue, int toValue, ItemCategory category)
	{
		FasterReadOnlyList<ItemLabelView> views = entityViewsDB.QueryEntityViews<ItemLabelView>();
		ItemLabelView view = views[0];
		if (category == ItemCategory.Nano)
		{
			view.labelComponent.label = StringTableBase<StringTable>.Instance.GetString(StringLookup.Get(115466004));
		}
		else
		{
			view.labelComponent.label = StringTableBase<StringTable>.Instance.GetString(StringLookup.Get(115466021));
		}
		view.counterComponent.labelText = CollectionUtility.FormatCount(fromValue);
		_waitForSeconds.Reset(0.2f);
		yield return _waitForSeconds;
		view.animationComponent.animation.Play();
		_waitForSeconds.Reset(view.counterComponent.startTime);
		yield return _waitForSeconds;
		// Example: fromValue 10, toValue 30, startTime 0.5 and endTime 1.5 give a 1 second count;
		// if the curve gives 0.5 at elapsed 0.5, the label shows 20. Clamping elapsed to duration
		// makes the last step evaluate the curve at 1, and then the loop ends. If endTime is not
		// after startTime, the loop is skipped and the label keeps the fromValue text.
		float duration = view.counterComponent.endTime - view.counterComponent.startTime;
		float elapsed = 0f;
		while (elapsed < duration)
		{
			elapsed = Mathf.Min(elapsed + Time.deltaTime, duration);
			int currentValue = (int)Mathf.Lerp(fromValue, toValue, view.counterComponent.animationCurve.Evaluate(elapsed / duration));
			view.counterComponent.labelText = CollectionUtility.FormatCount(currentValue);
			yield return null;
		}
		_taskRoutine = null;
	}
}
