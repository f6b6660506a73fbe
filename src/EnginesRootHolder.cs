using Svelto.ECS;

/// <summary>
/// Is handed the Svelto engines root once the context is initialized.
/// </summary>
internal sealed class EnginesRootHolder
{
    EnginesRoot _enginesRoot;

    public void SetEnginesRoot(EnginesRoot enginesRoot)
    {
        _enginesRoot = enginesRoot;
    }
}
