/// <summary>
/// The data an ApplyPresentationCommand hands to the world model.
/// </summary>
internal sealed class ApplyPresentationData
{
    public object presentation;
    public object target;
}
