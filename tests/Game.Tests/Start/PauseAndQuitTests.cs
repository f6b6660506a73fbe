/*
 * Checks that confirming quit on the pause menu does not request application quit at once, and
 * only does so after a few frames.
 */
using System.Reflection;
using Simulation.Hardware.Weapons;
using UnityEngine;
using Xunit;

public class PauseAndQuitTests
{
    [Fact]
    public void AQuitConfirmedOnThePauseMenuWaitsForTheMatchsQuitReport()
    {
        // Reads Unity's private quit flag through reflection; it is set back to false in the
        // finally block.
        FieldInfo quitRequested = typeof(Application).GetField("s_QuitRequested", BindingFlags.NonPublic | BindingFlags.Static);
        using GuiScene scene = new GuiScene();
        PauseMenuWidgetMothership pause = null;
        using HostStart start = new HostStart(3, context =>
            pause = scene.Wired<PauseMenuWidgetMothership>(context, "matchmakeButton", scene.Make("matchmake"), "quitGameButton", scene.Make("quit"), "confirmQuitDialog", scene.Make("confirm")));
        try
        {
            // The local player (id 0) is on a team, as the match's report reads.
            start.Build<ColliderSet>().Assign(TargetType.Player, 0, 1);
            pause.Listen(ButtonType.Confirm);
            Assert.False((bool)quitRequested.GetValue(null));
            // Immediately after the confirm the flag is still false; ten frames later quit is
            // expected to have been requested.
            GuiScene.Frames(10);
            Assert.True((bool)quitRequested.GetValue(null));
        }
        finally
        {
            quitRequested.SetValue(null, false);
        }
    }
}
