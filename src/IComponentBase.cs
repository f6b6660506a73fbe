/// <summary>
/// The base of the game's legacy components.
/// </summary>
internal interface IComponentBase
{
}
