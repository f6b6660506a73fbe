using Svelto.ECS;

/// <summary>
/// The item label: its animation, its title and its animated counter.
/// </summary>
internal sealed class ItemLabelView : EntityView
{
    public IAnimationComponent animationComponent;
    public ILabelComponent labelComponent;
    public IItemCounterComponent counterComponent;
}
