/*
 * Tracks whether the lobby may start, runs an optional countdown on the lobby view, and fires
 * onReady once when readiness is completed. Test mode starts out ready. The countdown loop runs
 * only while the timer is on and the state is not ready.
 */
using System.Collections;
using Fabric;
using Svelto.Tasks;
using Svelto.Tasks.Enumerators;
using UnityEngine;
using Utility;

sealed class LobbyReadyState
{
    bool isReady;
    Simulation.LobbyGameStartView lobbyView;

    public LobbyReadyState()
    {
        if (emptyCallback == null)
        {
            emptyCallback = NoOp;
        }

        // A shared no-op default lets CompleteReadyCallback run even with no subscriber; setting
        // onReady to null afterwards makes later calls return early.
        onReady = emptyCallback;

        SetReady(GameModeService.GetGameModeType() == GameModeType.TestMode);
    }

    void SetReady(bool value)
    {
        isReady = value;
    }

    public bool IsReady()
    {
        return isReady;
    }

    public void SetLobbyView(Simulation.LobbyGameStartView view)
    {
        lobbyView = view;
        view.gameObject.SetActive(GameModeService.IsMultiplayer());
    }

    IEnumerator TimerLoop()
    {
        while (timerRunning && !IsReady())
        {
            // Real time since startup is used, so the game's time scale does not slow the
            // countdown; remainingTime is then clamped so it never drops below 0.
            float elapsed = Time.realtimeSinceStartup - lastUpdateTime;

            remainingTime -= elapsed;
            remainingTime = Mathf.Max(remainingTime, 0f);

            lobbyView.SetTimer(remainingTime);

            lastUpdateTime = Time.realtimeSinceStartup;

            yield return null;
        }
    }
    
    public void CompleteReadyCallback()
    {
        if (onReady == null)
            return;

        Console.BatchLog = true;
        Console.Log(StringLookup.iiz(115409748));
        
        if (lobbyView != null)
            lobbyView.Close();

        SetReady(true);
        onReady();
        onReady = null;
    }

    public void CloseLobby()
    {
        if (lobbyView != null)
            lobbyView.Close();

        SetReady(true);
    }

    public void SetTimer(float seconds)
    {
        if (!timerRunning)
        {
            timerRunning = true;

            // The loop starts only on the first SetTimer made while a view is set; attaching a
            // view later does not start it, because timerRunning is already true.
            if (lobbyView != null)
                TaskRunner.Instance.Run(TimerLoop);
        }

        remainingTime = seconds;
        lastUpdateTime = Time.realtimeSinceStartup;

        // A value of 0 or less stops the timer, and the loop ends on its next pass.
        if (remainingTime <= 0f)
            timerRunning = false;
    }

    static void NoOp()
    {
    }

    float remainingTime;
    float lastUpdateTime;

    bool timerRunning;

    public System.Action onReady;

    static System.Action emptyCallback;
}
