/*
 * Drives capture-base visuals for teams 0 and 1. Ready starts an endless task that, on every
 * iteration, copies each capture point's progress to the flags of its owning team and writes the
 * remaining percentage to that team's grouped base labels. Event registry callbacks, registered in
 * the constructor, play or reset a team's beam animations, show or hide its visibility elements
 * and play its penalty particles. All of these read entityViewsDB, so it must be set before Ready
 * or any event fires.
 */
using System.Collections;
using System.Text;
using Svelto.ECS;
using Svelto.Tasks;

internal sealed class TeamVisualsEngine : IQueryingEntityViewEngine
{
    IEntityViewsDB _entityViewsDB;
    private EventRegistry _eventRegistry;
    /// <summary>
    /// Reused for every label; its length is reset before each write.
    /// </summary>
    private readonly StringBuilder _percentString = new StringBuilder();


    public TeamVisualsEngine(EventRegistry eventRegistry)
    {
        _eventRegistry = eventRegistry;
        _eventRegistry.AddPlayAnimationListener(0, BeamOnTeam0);
        _eventRegistry.AddPlayAnimationListener(1, BeamOnTeam1);
        _eventRegistry.AddRewindAnimationListener(0, BeamOffTeam0);
        _eventRegistry.AddRewindAnimationListener(1, BeamOffTeam1);
        _eventRegistry.AddParticleListener(0, SetRedTeamBasePenalty);
        _eventRegistry.AddParticleListener(1, SetBlueTeamBasePenalty);
    }

    #region IQueryingEntityViewEngine region

    public IEntityViewsDB entityViewsDB
    {
        private get
        {
            return _entityViewsDB;
        }
        set
        {
            _entityViewsDB = value;           
        }
    }

    public void Ready()
    {
        // The loop never ends on its own and yields once per iteration.
        TaskRunnerExtensions.Run(UpdateCaptureValue());
    }
    #endregion
    
    IEnumerator UpdateCaptureValue()
    {
        while (true)
        {
            var capturePoints = entityViewsDB.QueryEntityViews<CaptureBaseView>();
            var flags         = entityViewsDB.QueryEntityViews<CaptureProgressView>();

            foreach (var capturePoint in capturePoints)
            {
                // The owning team id is used both to match flags and as the group id for base
                // labels.
                int capturingTeamId       = capturePoint.ownerTeamIdComponent.ownerTeamId;
                var currentCaptureValueNormalised = capturePoint.captureProgressComponent.captureProgress;

                //Flag
                foreach (var flag in flags)
                {
                    if (flag.teamComponent.ownerTeamId == capturePoint.ownerTeamIdComponent.ownerTeamId)
                    {
                        flag.captureProgress.progress = currentCaptureValueNormalised;
                    }
                }

                //UI
                TeamBaseView[] baseUi;
                int count;
                baseUi = entityViewsDB.QueryGroupedEntityViewsAsArray<TeamBaseView>(capturingTeamId, out count);
                for (int i = 0; i < count; i++)
                {
                    _percentString.Length = 0;
                    // Shows the remaining share: progress 0.25 gives (1 − 0.25) × 100 = 75, so
                    // "75%". The int cast truncates, so 0.333 gives 66.
                    _percentString.Append((int)((1f - currentCaptureValueNormalised) * 100));
                    _percentString.Append('%');
                    baseUi[i].labelComponent.label = _percentString.ToString();                    	
                }
            }

            yield return null;
        }
    }

    void BeamOnTeam0()
    {
        UpdateBeam(0, true);
    }

    void BeamOnTeam1()
    {
        UpdateBeam(1, true);
    }

    void BeamOffTeam0()
    {
        UpdateBeam(0, false);
    }

    void BeamOffTeam1()
    {
        UpdateBeam(1, false);
    }

    /// <summary>
    /// i is both the grouped view id and the team id compared on visibility elements.
    /// </summary>
    void UpdateBeam(int i, bool on)
    {
        TeamBaseView[] baseUi;
        int count;
        baseUi = entityViewsDB.QueryGroupedEntityViewsAsArray<TeamBaseView>(i, out count);
        for (int j = 0; j < count; j++)
        {
            if (on)
                baseUi[j].beamAnimationComponent.animation.Play();
            else
            {
                // Rewinding and sampling applies the first frame before stopping, so the beam
                // rests at its start pose instead of where playback stopped.
                baseUi[j].beamAnimationComponent.animation.Rewind();
                baseUi[j].beamAnimationComponent.animation.Sample();
                baseUi[j].beamAnimationComponent.animation.Stop();
            }
        }
				
        var wallGameObjects = entityViewsDB.QueryEntityViews<TeamVisibilityView>();
        foreach (var wallGameObject in wallGameObjects)
        {
            // Elements of this team are shown while the beam is on and hidden when it is off.
            if (wallGameObject.teamComponent.ownerTeamId == i)
                wallGameObject.visibleElement.shown = on;
        }
    }

	void SetRedTeamBasePenalty()
	{
		IncreasePenaltyCounter (0);
	}
	
	void SetBlueTeamBasePenalty()
	{
		IncreasePenaltyCounter (1);
	}

	void IncreasePenaltyCounter(int teamId)
	{
		TeamBaseView[] baseUi;
		int count;
		// Plays the penalty particles on every base view grouped under the team id.
		baseUi = entityViewsDB.QueryGroupedEntityViewsAsArray<TeamBaseView>(teamId, out count);
		for (int j = 0; j < count; j++)
		{
			baseUi[j].penaltyParticleComponent.particleSystem.Play();
		}
	}
}
