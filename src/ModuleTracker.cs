/// <summary>
/// Holds the bsb it is built with in a read-only field.
/// </summary>
internal sealed class ModuleTracker
{
    readonly bsb _moduleData;

    public ModuleTracker(bsb moduleData)
    {
        _moduleData = moduleData;
    }
}
