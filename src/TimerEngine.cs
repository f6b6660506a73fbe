/*
 * Runs a cooldown timer for the timer entity views. While at least one such view is in the
 * database, a coroutine fetches the remaining time and colour schemes from a service and counts
 * the time down once a second. While the play screen is active, it writes an hh:mm:ss label into
 * every timer view. At zero it shows 00:00:00 and fetches again. Each successful fetch also
 * recolours the category views, and the timer views start or stop an alert animation as the
 * remaining minutes cross their threshold.
 */
using UnityEngine;
using System;
using System.Collections;
using Svelto.ECS;
using EventSystem.Components;
using Svelto.Tasks;
using Svelto.Tasks.Enumerators;
using Svelto.ServiceLayer;

sealed class TimerEngine : SingleEntityViewEngine<TimerEntityView>, IQueryingEntityViewEngine
{
    public TimerEngine(IServiceRequestFactory requestFactory, IInputService inputService, LocalizationSource localizationSource)
    {
        _requestFactory = requestFactory;
        _inputService   = inputService;

        // The label format string is reloaded when the language changes, so the next label written
        // uses the new language.
        localizationSource.onLanguageChanged += delegate ()
        {
            _formatString = StringTableBase<StringTable>.Instance.GetString("ClanListView:ErrorMsg:OnCooldown");
        };
    }

    public IEntityViewsDB entityViewsDB { set { _entityViewsDB = value; } }

    public void Ready()
    {
        // The routine is only prepared here; Add starts it and Remove stops it.
        _updateRoutine = TaskRunner.Instance.AllocateNewTaskRoutine().SetEnumeratorProvider(GetCooldownRoutine).SetScheduler(StandardSchedulers.coroutineScheduler);
    }

    protected override void Add(TimerEntityView entityView)
    {
        // Starts the routine on the first added view, when the count goes from 0 to 1; later adds
        // only increment the count.
        if (_engineEntityCount++ == 0)
            _updateRoutine.Start();
    }

    protected override void Remove(TimerEntityView entityView)
    {
        // Stops the routine when the count falls back to 0, so fetching and counting happen only
        // while a timer view exists.
        if (--_engineEntityCount == 0)
            _updateRoutine.Stop();
    }

    IEnumerator GetCooldownRoutine()
    {
        // The first fetch completes before the format string is read and before the first tick.
        yield return StartCooldownTimeFetchRoutine();

        _formatString = StringTableBase<StringTable>.Instance.GetString("ClanListView:ErrorMsg:OnCooldown");

        while (true)
        {
            // Each tick subtracts a fixed one second; the service value is fetched again only when
            // the count reaches zero.
            _cooldown = _cooldown.Subtract(TimeSpan.FromSeconds(1.0d));

            if (_cooldown.TotalSeconds <= 0.0d)
            {
                // The zero label is written whatever screen is active.
                UpdateCooldown(TimeSpan.Zero);

                yield return StartCooldownTimeFetchRoutine();
            }
            else if (_inputService.GetActiveScreen() == GuiScreens.PlayScreen)
                UpdateCooldown(_cooldown);

            yield return _waitForOneSecond;
        }
    }

    // Apply the colors of each category
    void UpdateColors(GameStartResult response)
    {
        // Views whose category index is Primary take the primary scheme; every other index takes
        // the secondary one.
        CategoryEntityView[] views = _entityViewsDB.QueryEntityViewsAsArray<CategoryEntityView>(out int numViews);
        for (int i = 0; i < numViews; i++)
        {
            ColorScheme scheme;
            if (views[i].categoryComponent.matchCategoryIndex == CategoryIndex.Primary)
                scheme = response.PrimaryColors;
            else
                scheme = response.SecondaryColors;

            ColorTarget colorTarget = views[i].colorTarget;
            colorTarget.backgroundColor = scheme.backgroundColor;
            colorTarget.borderColor     = scheme.borderColor;
            colorTarget.textColor       = scheme.textColor;
            colorTarget.iconColor       = scheme.iconColor;
            // Set only after all four colours on the target have been assigned.
            colorTarget.colorsChanged.value = true;
        }
    }

    // Show the timer
    void UpdateCooldown(TimeSpan durationUntilCooldownRemoved)
    {
        TimerEntityView[] timerViews = _entityViewsDB.QueryEntityViewsAsArray<TimerEntityView>(out int numTimerViews);
        // Uses the Hours, Minutes and Seconds components rather than totals, so whole days are
        // dropped: 1 day 2 h 3 min 4 s shows as 02:03:04.
        string str = string.Format(_formatString, string.Format("{0:00}:{1:00}:{2:00}", (int) durationUntilCooldownRemoved.Hours, (int) durationUntilCooldownRemoved.Minutes, (int) durationUntilCooldownRemoved.Seconds));

        for (int index = 0; index < numTimerViews; ++index)
        {
            IEventSystemTimerUIComponent timerComponent = timerViews[index].eventSystemTimerUIComponent;
            timerComponent.TimerLabel = str;
            var animation = timerComponent.AlertAnimation;

            // The alert threshold compares the total minutes of _cooldown. For example, 1 h 2 min
            // counts as 62 minutes.
            if (animation.isPlaying == false && _cooldown.TotalMinutes <= timerComponent.MinutesAfterWhichShowAlert)
            {
                var clipName = timerComponent.AlertAnimationClipName;

                // Rewinding, playing, sampling and stopping first puts the object into the
                // animation's first-frame state before the alert clip plays.
                StartAndStopAnimationCurrentFrame(animation);
                animation.Play(clipName);
            }
            else if (animation.isPlaying && _cooldown.TotalMinutes > timerComponent.MinutesAfterWhichShowAlert)
            {
                animation.Stop();
                // Stopping the alert leaves the last animated colour in place, so the default
                // background colour is put back.
                timerComponent.AnimatedBgColor = timerComponent.DefaultBgColor;
            }
        }
    }

    IEnumerator StartCooldownTimeFetchRoutine()
    {
        var request = _requestFactory.Create<IBkvServiceRequest>();
        request.Execute();

        var task = request.AsTask<GameStartResult>();
        yield return task;

        if (task.succeeded)
        {
            var result = task.result;
            // TimeUntilExpiry is read as a tick count of 100 ns each, so 600000000 ticks gives one
            // minute.
            _cooldown  = new TimeSpan(result.TimeUntilExpiry);

            UpdateColors(result);
        }
        else
        {
            var err = task.behaviour;

            // After a failure _cooldown keeps its old value of zero or less, so the next tick
            // takes it lower still and fetches again; a failed fetch is therefore retried about
            // every second.
            Utility.Console.LogError("Failed to fetch the cooldown: " + err.exceptionThrown);
        }
    }

    static void StartAndStopAnimationCurrentFrame(Animation animation)
    {
        animation.Rewind();
        animation.Play();
        animation.Sample();
        animation.Stop();
    }

    IEntityViewsDB _entityViewsDB;

    TimeSpan           _cooldown;
    int                _engineEntityCount;
    string             _formatString;
    ITaskRoutine       _updateRoutine;
    /// <summary>
    /// One wait object is reused for every one-second pause.
    /// </summary>
    WaitForSecondsEnumerator _waitForOneSecond = new WaitForSecondsEnumerator(1f);
    
    readonly IServiceRequestFactory _requestFactory;
    readonly IInputService          _inputService;
}
