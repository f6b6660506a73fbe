using Svelto.ECS;

/// <summary>
/// A widget of a match category: which category it shows and the colors it takes.
/// </summary>
internal sealed class CategoryEntityView : EntityView
{
    public PhysicsData categoryComponent;
    public ColorTarget colorTarget;
}
