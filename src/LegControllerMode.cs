/// <summary>
/// The physics layers the match puts its objects on, and the masks built from them.
/// Layers 2 and 5 are the engine's own "Ignore Raycast" and "UI" layers; the project's own layers
/// (8 and up) are set in its scenes and prefabs and nothing in the code gives their numbers, so
/// they stand here as distinct numbers of the user range.
/// </summary>
internal static class LegControllerMode
{
    public const int IgnoreLayer = 2;
    public const int RenderLayer = 5;
    public const int PlayerMachineLayer = 8;
    public const int EmptyMachineLayer = 9;
    public const int AIMachineLayer = 10;
    public const int AIControlled = AIMachineLayer;
    public const int ydl = 11;
    public const int ydn = 12;
    public const int ydo = 13;
    public const int PreservedColliderLayer = 14;
    public const int TeamBaseLayer = 15;
    public const int TeamBase = TeamBaseLayer;
    public const int FusionShieldLayer = 16;
    public const int EqualizerCrystalLayer = 17;
    public const int Equalizer = EqualizerCrystalLayer;
    public const int NavigationLayer = 18;
    public const int GrenadeLayer = 19;
    public const int LocalPlayerLegLayer = 20;
    public const int OtherPlayerLegLayer = 21;

    public const int IgnoreAndRenderLayerMask = 1 << IgnoreLayer | 1 << RenderLayer;
    public const int AllLayersMask = ~0;
    public const int GroundLayerMask = 1 << NavigationLayer | 1 << ydl | 1 << ydn | 1 << ydo;
}
