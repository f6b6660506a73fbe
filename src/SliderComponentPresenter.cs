/*
 * Links a slider view to one data-source row. Show, hide, enable and disable messages act on the
 * view. Refresh messages and index changes push the row's float value into the slider. User
 * changes are bubbled up as adjusting or confirmed messages carrying the value.
 */
using Robocraft.GUI;
using UnityEngine;
using Svelto.IoC;
using Svelto.Command;

internal sealed class SliderComponentPresenter : ComponentPresenter
{
    private int _index;

    private Robocraft.GUI.GenericSliderComponentView _sliderView;

    public SliderComponentPresenter()
    {
    }

    public override ComponentView GetCurrentItem()
    {
        return this._sliderView;
    }

    public override void HandleMessage(GenericComponentMessage message)
    {
        // Every message goes on to the base handler after the switch; types not listed here reach
        // only the base.
        switch (message.Message) {
            case Robocraft.GUI.MessageType.Show:
            this._sliderView.Show();
            break;
            case Robocraft.GUI.MessageType.Hide:
            this._sliderView.Hide();
            break;
            case Robocraft.GUI.MessageType.Disable:
            this._sliderView.DisableSelf();
            break;
            case Robocraft.GUI.MessageType.Enable:
            this._sliderView.EnableSelf();
            break;
            case Robocraft.GUI.MessageType.RefreshData:
            // With no data source nothing changes; an empty one resets the slider to 0.
            if (this.GetDataSource() != null) {
                if (this.GetDataSource().GetCount(0) != 0) {
                    float newValue = this.GetDataSource().GetValue<float>(this._index, 0);
                    this.ApplySliderValue(newValue);
                } else {
                    this.ApplySliderValue(0f);
                }
            }
            break;
        }
        base.HandleMessage(message);
    }

    private void ApplySliderValue(float value)
    {
        this._sliderView.SetSliderValue(value);
    }

    public void NotifyValueAdjusting(float value)
    {
        SliderValueData eventdataContainer = new SliderValueData(value);
        // The two notify methods send the same payload and differ only in message type. The target
        // is empty and the sender is this component's current name.
        this._sliderView.BubbleMessageUp(new Robocraft.GUI.GenericComponentMessage(Robocraft.GUI.MessageType.SliderValueAdjusting, string.Empty, this.GetCurrentName(), eventdataContainer));
    }

    public void NotifyValueConfirmed(float value)
    {
        SliderValueData eventdataContainer = new SliderValueData(value);
        this._sliderView.BubbleMessageUp(new Robocraft.GUI.GenericComponentMessage(Robocraft.GUI.MessageType.SliderValueConfirmed, string.Empty, this.GetCurrentName(), eventdataContainer));
    }

    public void SetIndex(int index)
    {
        this._index = index;
    }

    public override void SetCurrentItem(ComponentView view)
    {
        this._sliderView = (view as Robocraft.GUI.GenericSliderComponentView);
    }

    protected override void OnIndexChanged(int index, int column)
    {
        // Only changes to this presenter's own row are applied. Unlike the refresh path, the value
        // is read without checking the count.
        if (index == this._index) {
            this.ApplySliderValue(this.GetDataSource().GetValue<float>(this._index, 0));
        }
    }

    protected override void Refresh()
    {
        this.OnIndexChanged(this._index, 0);
    }
}
