/// <summary>
/// The data an ApplyPresentationCommand hands to the world model.
/// </summary>
internal sealed class cwj
{
    public object afit;
    public object afiu;
}
