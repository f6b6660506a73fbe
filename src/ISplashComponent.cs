/// <summary>
/// A projectile's splash: how many more blocks it reaches and the angle of its cone.
/// </summary>
internal interface ISplashComponent
{
    int additionalHits { get; }
    float coneAngle { get; }
}
