/*
 * Switches match music between the main, secondary, end-game and voting loops in response to match
 * events. Binding a view starts the music and subscribes to the machines-ready and capture
 * observers, but only while the match start time is still ahead. Dependency injection registers
 * the capture-progress and countdown listeners, and framework destruction removes them. The
 * per-team progress array and the end-game flag are shared by the progress, countdown and setup
 * handlers, so a loop change from setup never replaces end-game music that is already playing.
 */
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.ECS.Internal;
using Svelto.IoC;
using Svelto.Observer;
using Simulation.Hardware.Weapons;

// It monitors the scoring from all Team Bases. Once a team score is above 95% (both teams can get above 95% at the same time) - switch to the end game music.
sealed class MusicController :
        IInitialize, IWaitForFrameworkDestruction, IUseNamespaceGroups, IMusicPresenter
{
    public MusicController(MachineObserver machineObserver, ObserverHub2 scoringObserver)
    {
        _machineObserver = machineObserver;
        _scoringObserver = scoringObserver;
    }

    [Inject]
    internal ILobbyServiceLayer MatchClock { private get; set; }

    [Inject]
    internal IDamageReporter TeamBaseTracker { private get; set; }

    [Inject]
    internal IMessageHandler RoundTimer { private get; set; }

	public void OnDependenciesInjected()
    {
        TeamBaseTracker.RegisterCaptureProgressListener(onTallyScoreRequestSent);
        RoundTimer.RegisterCountdownListener(onCountdownStarted);
    }

    public void OnFrameworkDestroyed()
    {
        TeamBaseTracker.UnregisterCaptureProgressListener(onTallyScoreRequestSent);
        RoundTimer.UnregisterCountdownListener(onCountdownStarted);
    }

    public void BindMusicView(MusicManagerView view)
    {
        _view = view;

        // Binding after the start time neither starts music nor subscribes the two observers.
        if (MatchClock.timeUntilCurrentGameStart() > 0f)
        {
        	_view.StartMusic();

            _machineObserver.AddAction(onGameModeSetupCompleted);
            _scoringObserver.AddAction(onTeamBaseCaptured);
        }
    }

    public void ShowVotingScreen()
    {
        _view.SwitchToVotingScreenLoop();
    }

    void IMusicPresenter.Attach(MusicManagerView view) { BindMusicView(view); }

    void IMusicPresenter.Detach() { ShowVotingScreen(); }

    void onCountdownStarted(float countdown)
    {
        // Any countdown strictly between 0 and 60, such as 45, triggers the end-game loop unless
        // it is already playing. The handler then drops the progress, setup and countdown
        // listeners, including itself. The capture observer stays subscribed.
        if (countdown < 60f && countdown > 0f)
        {
            if (!_whenGameSoCloseItsTimeForItToEnd)
            {
                _view.SwitchToEndGameLoop();
            }

            TeamBaseTracker.UnregisterCaptureProgressListener(onTallyScoreRequestSent);
            _machineObserver.RemoveAction(onGameModeSetupCompleted);
            RoundTimer.UnregisterCountdownListener(onCountdownStarted);
        }
    }

    void onTallyScoreRequestSent(TargetType target, int teamIndex, float capturedAmount, float normalisedCaptureProgress)
    {
        // Only team-base progress counts. teamIndex indexes a two-element array, so only 0 and 1
        // are accepted without an index exception.
        if (target == TargetType.TeamBase)
        {
            _whenALobbyIsCloseToEnd[teamIndex] = normalisedCaptureProgress;
            evaluateEndGame();
        }
    }

    void evaluateEndGame()
    {
        // Either team's normalised capture progress reaching 0.95 switches to the end game loop once; the flag
        // stops repeated switches while it stays high.
        if ((_whenALobbyIsCloseToEnd[0] >= 0.95f || _whenALobbyIsCloseToEnd[1] >= 0.95) && !_whenGameSoCloseItsTimeForItToEnd)
        {
            _whenGameSoCloseItsTimeForItToEnd = true;

            _view.SwitchToEndGameLoop();
        }
        else if (_whenALobbyIsCloseToEnd[0] < 0.95f
                 && _whenALobbyIsCloseToEnd[1] < 0.95
                 && _whenGameSoCloseItsTimeForItToEnd)
        {
            _whenGameSoCloseItsTimeForItToEnd = false;

            if (_allPlayersAreItBots)
            {
                _view.SwitchToSecondaryLoop();
            }
            else
            {
                _view.SwitchToMainLoop();
            }
        }
    }

    void onTeamBaseCaptured(ref CaptureEventArgs scoring)
    {
        // A completed capture switches to the main loop regardless of the end-game flag, and then
        // this handler unsubscribes, so it acts only once.
        if (scoring.teamBaseState == CaptureEvent.CaptureCompleted)
        {
            _view.SwitchToMainLoop();

            _scoringObserver.RemoveAction(onTeamBaseCaptured);
        }
    }

    void onGameModeSetupCompleted(ref MachinesReady machinesReady)
    {
        // Practice selects the secondary loop and Casual, Ranked and Custom select the main loop;
        // any other match type changes nothing. The bot flag is recorded either way for
        // evaluateEndGame's fallback.
        switch (machinesReady.GetMatchType())
        {
            case MatchType.Practice:
                _allPlayersAreItBots = true;
                if (!_whenGameSoCloseItsTimeForItToEnd)
                {
                    _view.SwitchToSecondaryLoop();
                }
                break;

            case MatchType.Casual:
            case MatchType.Ranked:
            case MatchType.Custom:
                _allPlayersAreItBots = false;
                if (!_whenGameSoCloseItsTimeForItToEnd)
                {
                    _view.SwitchToMainLoop();
                }
                break;
        }
    }

    readonly MachineObserver _machineObserver;
    readonly ObserverHub2 _scoringObserver;

    /// <summary>
    /// Holds the latest normalised capture progress for team 0 and team 1, starting at 0 for both.
    /// </summary>
    readonly float[] _whenALobbyIsCloseToEnd = new float[2];
    bool _whenGameSoCloseItsTimeForItToEnd;
    bool _allPlayersAreItBots;

#pragma warning disable 169
    MusicManagerView _view;
#pragma warning restore 169
}
