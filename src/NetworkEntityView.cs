/// <summary>
/// Entity view pairing an IButtonPressState component with a ConfigComponent.
/// </summary>
internal sealed class NetworkEntityView : Svelto.ECS.EntityView
{
    public IButtonPressState Network;
    public ConfigComponent Config;
}
