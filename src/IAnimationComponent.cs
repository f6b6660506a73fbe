/// <summary>
/// The animation an entity plays.
/// </summary>
internal interface IAnimationComponent
{
    UnityEngine.Animation animation { get; }
}
