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
    public const int yda = 8;
    public const int ydc = 9;
    public const int yde = 10;
    public const int AIControlled = yde;
    public const int ydl = 11;
    public const int ydn = 12;
    public const int ydo = 13;
    public const int ydr = 14;
    public const int yds = 15;
    public const int TeamBase = yds;
    public const int ydt = 16;
    public const int ydu = 17;
    public const int Equalizer = ydu;
    public const int NavigationLayer = 18;
    public const int GrenadeLayer = 19;
    public const int yeb = 20;
    public const int yec = 21;

    public const int yef = 1 << IgnoreLayer | 1 << RenderLayer;
    public const int yek = ~0;
    public const int GroundLayerMask = 1 << NavigationLayer | 1 << ydl | 1 << ydn | 1 << ydo;
}
