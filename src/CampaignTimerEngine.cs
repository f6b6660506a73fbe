/*
 * Advances a campaign timer by each frame's delta for as long as its running flag is set. The
 * constructor binds a task routine to UpdateTimer. Add subscribes OnTimerStateChanged to the
 * view's running value, and Remove unsubscribes it. Each value set then starts or stops the
 * routine. UpdateTimer reads the views database, so the entityViewsDB setter must have run before
 * the flag first turns true.
 */
using System.Collections;
using System.Collections.Generic;

using Svelto.ECS;
using Svelto.Tasks;

using UnityEngine;

internal sealed class CampaignTimerEngine : SingleEntityViewEngine<CampaignTimerView>, IQueryingEntityViewEngine, IEngine
{
	private IEntityViewsDB viewsDb;

	private readonly ITaskRoutine timerRoutine;

	public CampaignTimerEngine()
	{
		var routine = TaskRunner.Instance.AllocateNewTaskRoutine();
		timerRoutine = routine;
		routine.SetEnumeratorProvider(UpdateTimer);
	}

	public IEntityViewsDB GetViewsDb()
	{
		return viewsDb;
	}

    public IEntityViewsDB entityViewsDB
    {
        set { viewsDb = value; }
    }

    public void Ready()
	{
	}
	
	IEnumerator UpdateTimer()
	{   
		// The view is looked up by a fixed id from the injected database each time the routine's
		// enumerator is created.
		var campaignView = GetViewsDb().QueryEntityView<CampaignTimerView>(207);
		while (true)
		{
			CampaignTimerData timerData = campaignView.timerData;
			// Adds the frame delta to the stored elapsed time, so 1.5 seconds plus a 0.016 frame
			// is stored as 1.516.
			float value = timerData.GetElapsedTime() + Time.deltaTime;
			timerData.SetTime(value);
			// Yielding null resumes the loop on the next frame.
			yield return null;
		}
	}

	protected override void Add(CampaignTimerView view)
	{
		view.timerData.GetTimerRunning().NotifyOnValueSet(OnTimerStateChanged);
	}
	
	protected override void Remove(CampaignTimerView view)
	{
        view.timerData.GetTimerRunning().StopNotify(OnTimerStateChanged);
	}

    private void OnTimerStateChanged(int id, bool running)
	{
	    if (running)
	    {
	        timerRoutine.Start();
	    }
	    else
	    {
	        timerRoutine.Stop();
        }
	}
}
