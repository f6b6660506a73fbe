/// <summary>
/// Implements ISceneView with an empty body and declares no members of its own.
/// </summary>
internal sealed class SceneViewBinder : ISceneView
{
}
