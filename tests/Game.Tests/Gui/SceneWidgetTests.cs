/*
 * Builds garage widgets inside a BattleScene, each from a descriptor holder type plus an
 * implementor type, and drives them through the scene's start. The notice test starts the scene
 * twice to show that a dismissal outlives the first scene through PlayerPrefs. It then deletes
 * that key. The category test scripts server answer 24 before the start and removes it afterwards.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Game.GUI.EventSystem.EntityDescriptors;
using Game.GUI.EventSystem.Implementors;
using UnityEngine;
using Xunit;

// Widgets of the garage's scene with the project's holders and implementors, through the program's start.
public class SceneWidgetTests
{
    /// <summary>
    /// Each call adds a fresh notice widget under the given context, so every start gets its own
    /// button.
    /// </summary>
    static GameObject NoticeButton(GameObject context)
    {
        return BattleScene.Add(context, "notice", typeof(NoticeButtonEntityDescriptorHolder), typeof(NoticeButtonImplementor));
    }

    [Fact]
    public void TheNoticeButtonShowsUntilClickedAndStaysDismissedOnTheNextStart()
    {
        // Assigned inside the setup callback, so it always refers to the button of the latest
        // start.
        GameObject button = null;
        try
        {
            using (new BattleScene(context => button = NoticeButton(context)))
            {
                Assert.True(button.activeSelf);
                GuiScene.Click(button.GetComponent<NoticeButtonImplementor>());
                Assert.False(button.activeSelf);
            }
            // The second start builds a new button; finding it inactive shows the dismissal was
            // stored outside the first scene.
            using (new BattleScene(context => button = NoticeButton(context)))
                Assert.False(button.activeSelf);
        }
        finally
        {
            // Deletes the stored dismissal even when an assertion fails, so the next run starts
            // without it.
            PlayerPrefs.DeleteKey(StringLookup.Get(115391395));
        }
    }

    /// <summary>
    /// Sets the implementor's serialized fields by name as if wired in the editor; the strings must
    /// match its field names.
    /// </summary>
    static MatchCategoryImplementor Category(GameObject context, CategoryIndex index)
    {
        GameObject widget = BattleScene.Add(context, "category", typeof(MatchCategoryEntityDescriptorHolder), typeof(MatchCategoryImplementor));
        MatchCategoryImplementor category = widget.GetComponent<MatchCategoryImplementor>();
        ServerEngine.Serialize(category, "_matchCategoryIndex", index);
        foreach (string part in new[] { "_background", "_border", "_icon" })
            ServerEngine.Serialize(category, part, BattleScene.Add(widget, part, typeof(UISprite)).GetComponent<UISprite>());
        ServerEngine.Serialize(category, "_text", BattleScene.Add(widget, "text", typeof(UILabel)).GetComponent<UILabel>());
        // Every child widget starts white, so finding the default color later shows the
        // implementor wrote them.
        foreach (UIWidget part in widget.GetComponentsInChildren<UIWidget>()) part.color = Color.white;
        return category;
    }

    [Fact]
    public void TheCategoryWidgetsTakeTheCurrentMapsColorsWithTheEventsCooldown()
    {
        // The current maps, the event ending in an hour.
        ServerPhoton.Peer.RegisterAnswer(24, new OperationResponse { Parameters = new Dictionary<byte, object>
        {
            { 78, new[] { "x", "y" } }, { 66, new[] { 0, 0 } }, { 136, new[] { 0, 0 } }, { 37, new[] { false, false } }, { 145, DateTime.UtcNow.AddHours(1).Ticks },
        } });
        // Filled by the setup callback while the scene is being built, before the assertions read
        // them.
        MatchCategoryImplementor primary = null, secondary = null;
        try
        {
            using BattleScene scene = new BattleScene(context =>
            {
                BattleScene.Add(context, "event timer", typeof(EventSystemTimerUIEntityDescriptorHolder), typeof(EventSystemTimerUIImplementor));
                primary = Category(context, CategoryIndex.Primary);
                // Casting 1 gives the second category index.
                secondary = Category(context, (CategoryIndex)1);
            });
            // Three runs give the scene time to process the scripted answer.
            BattleScene.Run(3);

            Assert.True(primary.colorsChanged.value && secondary.colorsChanged.value);
            // The response gives each map's colors no value, so the widgets take the default.
            Assert.All(primary.GetComponentsInChildren<UIWidget>(), part => Assert.Equal(default(Color), part.color));
        }
        finally
        {
            // Removes the scripted answer even when an assertion fails.
            ServerPhoton.Peer.RemoveAnswer(24);
        }
    }
}
