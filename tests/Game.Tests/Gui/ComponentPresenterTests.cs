/*
 * Builds a clan section with a slider and an image under it, registers them against two list
 * sources and checks that each shows its source's row, follows data changes and reports a
 * confirmed slider value to the parent editor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Robocraft.GUI;
using Svelto.IoC;
using Svelto.ServiceLayer;
using UnityEngine;
using Xunit;

public class ComponentPresenterTests
{
    /// <summary>
    /// List-backed source whose load finishes at once; GetValue casts the stored item to the
    /// requested type and ignores the column.
    /// </summary>
    sealed class Rows : DataSourceBase
    {
        public readonly List<object> items = new List<object>();
        public override int GetCount(int section) { return items.Count; }
        public override T GetValue<T>(int index, int column) { return (T)items[index]; }
        public override void LoadItems(Action onLoaded, Action<ServiceBehaviour> onFailed) { onLoaded(); }
        public override IEnumerator LoadItemsRoutine() { yield break; }
        /// <summary>
        /// Lets the test raise the data-changed notification without a reload.
        /// </summary>
        public void Changed() { NotifyDataChanged(); }
    }

    sealed class Recorder : ComponentPresenter
    {
        public readonly List<GenericComponentMessage> messages = new List<GenericComponentMessage>();
        ComponentView _view;
        public override ComponentView GetCurrentItem() { return _view; }
        public override void SetCurrentItem(ComponentView view) { _view = view; }
        protected override void Refresh() { }
        protected override void OnIndexChanged(int index, int column) { }
        public override void HandleMessage(GenericComponentMessage message) { messages.Add(message); }
    }

    [Fact]
    public void ClanSectionSliderAndImageShowTheirSourcesRowAndTheSliderReportsChangesUp()
    {
        using GuiScene scene = new GuiScene();
        ClanInvitesView section = scene.Add<ClanInvitesView>("invites");
        ComponentView panel = scene.Add<ComponentView>("panel", section.gameObject);
        Recorder parent = new Recorder();
        ((IComponentEditor)parent).SetCurrentItem(panel);
        UIProgressBar bar = scene.Add<UIProgressBar>("bar", section.gameObject);
        GenericSliderComponentView sliderView = scene.Wired<GenericSliderComponentView>(panel.gameObject, "slider", bar);
        UITexture texture = scene.Add<UITexture>("texture", section.gameObject);
        scene.Wired<GenericImageComponentView>(section.gameObject, "image", texture);
        Rows invites = new Rows(), headers = new Rows();
        invites.items.Add(0.25f);
        // Registration links the invites rows to the slider and the header rows to the image, as
        // the assertions below show.
        new ViewInjector().RegisterComponents_ViewBuilder(section, invites, headers, new IoCContainer());

        section.DispatchGenericMessage(new GenericComponentMessage(MessageType.RefreshData, "", ""));
        // Headers is still empty, so after the refresh the image has no texture while the bar
        // shows 0.25.
        Assert.Equal((0.25f, null), (bar.value, texture.mainTexture));
        Texture2D header = new Texture2D(4, 4);
        headers.items.Add(header);
        // A data-changed notification alone, with no RefreshData, updates the image.
        headers.Changed();
        Assert.Same(header, texture.mainTexture);
        invites.items.Clear();
        section.DispatchGenericMessage(new GenericComponentMessage(MessageType.RefreshData, "", ""));
        section.DispatchGenericMessage(new GenericComponentMessage(MessageType.Hide, "", ""));
        // With no invite rows the refresh sets the bar to 0, and Hide deactivates the slider's
        // object.
        Assert.Equal((0f, false), (bar.value, sliderView.gameObject.activeSelf));

        ((SliderComponentPresenter)GuiScene.Get<IComponentEditor>(sliderView, "_presenter")).NotifyValueConfirmed(0.6f);
        GenericComponentMessage reported = Assert.Single(parent.messages);
        // The single report names the slider view as originator and carries the confirmed 0.6.
        Assert.Equal((MessageType.SliderValueConfirmed, sliderView.name, 0.6f), (reported.Message, reported.Originator, reported.Data.UnpackData<float>()));
    }
}
