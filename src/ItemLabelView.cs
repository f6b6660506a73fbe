using Svelto.ECS;

/// <summary>
/// The item label: its animation, its title and its animated counter.
/// </summary>
internal sealed class ItemLabelView : EntityView
{
    public IAnimationHolder animationComponent;
    public InputState labelComponent;
    public IItemCounterComponent counterComponent;
}
