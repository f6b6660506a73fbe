/*
 * Checks two lobby state classes on their own: the listener list of the lobby state holder, and
 * the ready state's countdown shown on a start view. The holder should notify listeners only when
 * the lobby type actually changes. The ready state counts its timer down on the bound label, then
 * runs its ready callback once and hides the view.
 */
using System.Collections.Generic;
using Simulation;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class ServerLobbyStateTests
{
    [Fact]
    public void LobbyStateHolderTellsListenersOncePerLobbyChangeOnly()
    {
        var holder = new LobbyStateHolder();
        var heard = new List<LobbyType>();
        holder.AddLobbyStateListener(heard.Add);
        // Setting QuickPlay twice notifies once, and setting the game mode notifies no one. After
        // the listener is removed, the CustomGame change is stored but not heard.
        holder.SetLobbyState(LobbyType.QuickPlay);
        holder.SetLobbyState(LobbyType.QuickPlay);
        holder.SetGameMode(GameModeType.Pit);
        holder.SetLobbyState(LobbyType.Solo);
        holder.RemoveLobbyStateListener(heard.Add);
        holder.SetLobbyState(LobbyType.CustomGame);
        Assert.Equal(new[] { LobbyType.QuickPlay, LobbyType.Solo }, heard);
        Assert.Equal(LobbyType.CustomGame, holder.GetLobbyState());
        Assert.Equal(GameModeType.Pit, holder.GetGameMode());
    }

    [Fact]
    public void LobbyReadyStateCountsTheTimerDownOnTheViewAndCompletesOnce()
    {
        var container = new IoCContainer();
        container.BindSelf<LobbyReadyState>();
        var state = container.Build<LobbyReadyState>();
        var viewObject = new GameObject("lobby start");
        var view = viewObject.AddComponent<LobbyGameStartView>();
        var label = viewObject.AddComponent<UILabel>();
        ServerEngine.Serialize(view, "timerLabel", label);
        int readyCalls = 0;
        try
        {
            Assert.False(state.IsReady());
            state.SetLobbyView(view);
            // A 2 s timer: after five 0.25 s frames (1.25 s), the label shows 1. Ten more frames
            // take the timer past zero, and the label shows 0.
            state.SetTimer(2f);
            FrameLoop.Run(5, 0.25f);
            Assert.Equal("1", label.text);
            FrameLoop.Run(10, 0.25f);
            Assert.Equal("0", label.text);

            state.onReady = () => readyCalls++;
            // Completing twice still runs onReady only once by the next frame, and the view ends
            // up inactive.
            state.CompleteReadyCallback();
            state.CompleteReadyCallback();
            FrameLoop.Run(1, 0.25f);
            Assert.Equal(1, readyCalls);
            Assert.True(state.IsReady());
            Assert.False(viewObject.activeSelf);
        }
        finally
        {
            Utility.Console.BatchLog = false;
            Object.Destroy(viewObject);
        }
    }
}
