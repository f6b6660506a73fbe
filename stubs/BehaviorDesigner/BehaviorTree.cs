// Stand-in for the behaviour-tree library (BehaviorDesigner.Runtime): the behaviour-tree component. Written from the calls in src/.
namespace BehaviorDesigner.Runtime
{
    /// <summary>The behaviour tree placed on a game object; all its work is in <see cref="Behavior"/>.</summary>
    public class BehaviorTree : Behavior
    {
    }
}
