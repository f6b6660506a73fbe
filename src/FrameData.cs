/// <summary>
/// The data of one frame dispatch: the index handed to the dispatcher.
/// </summary>
internal sealed class FrameData
{
    public int index;

    public FrameData(int index)
    {
        this.index = index;
    }
}
