/*
 * Shows a texture from its data source in an image view. The texture at the presenter's own row
 * index is re-read on refresh messages, on Refresh, and when the data source reports a change to
 * that same index.
 */
using Robocraft.GUI;

internal sealed class ImageComponentPresenter : ComponentPresenter
{
    private int _index;
    private GenericImageComponentView _imageView;

    public ImageComponentPresenter()
    {
    }

    public override ComponentView GetCurrentItem()
    {
        return this._imageView;
    }

    public override void HandleMessage(GenericComponentMessage message)
    {
        if (message.Message == MessageType.RefreshData) {
            this.UpdateImage();
        }
        base.HandleMessage(message);
    }

    private void UpdateImage()
    {
        // With an empty data source the view keeps whatever image it already had.
        if (this.GetDataSource().GetCount(0) != 0) {
            UnityEngine.Texture2D tex = this.GetDataSource().GetValue<UnityEngine.Texture2D>(this._index, 0);
            this._imageView.SetImage(tex);
        }
    }

    public void SetIndex(int index)
    {
        this._index = index;
    }

    protected override void Refresh()
    {
        this.OnIndexChanged(this._index, 0);
    }

    protected override void OnIndexChanged(int index, int column)
    {
        if (index == this._index) {
            this.UpdateImage();
        }
    }

    public override void SetCurrentItem(ComponentView view)
    {
        // The cast uses as, so a view of another type leaves the field null.
        this._imageView = (view as Robocraft.GUI.GenericImageComponentView);
    }
}
