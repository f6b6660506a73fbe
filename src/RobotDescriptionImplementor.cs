using Svelto.ECS;
using UnityEngine;

/// <summary>
/// A choose-robot slot: its player's name, whether it is hovered and the texture its preview
/// renders into, each telling its listeners with the slot's entity id (its GameObject's id) when
/// set. It also gives its GameObject the choose-robot entity.
/// </summary>
internal sealed class RobotDescriptionImplementor : GenericEntityDescriptorHolder<ChooseRobotEntityDescriptor>, IRobotDescriptionComponent
{
    public DispatchOnSet<string> PlayerName { get; private set; }
    public DispatchOnSet<bool> IsHover { get; private set; }
    public DispatchOnSet<Texture> RobotTexture { get; private set; }

    void Awake()
    {
        PlayerName = new DispatchOnSet<string>(gameObject.GetInstanceID());
        IsHover = new DispatchOnSet<bool>(gameObject.GetInstanceID());
        RobotTexture = new DispatchOnSet<Texture>(gameObject.GetInstanceID());
    }
}
