/// <summary>
/// How far a base's capture has gone, from 0 to 1.
/// </summary>
internal interface ICaptureProgressComponent
{
    float captureProgress { get; }
}
