/// <summary>
/// The spotter component of a spotter entity.
/// </summary>
internal interface ISpotterNodeComponent
{
}
