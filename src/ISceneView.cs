/// <summary>
/// A view interface that declares no members; implementing it costs nothing.
/// </summary>
internal interface ISceneView
{
}
