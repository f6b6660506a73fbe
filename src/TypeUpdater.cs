/// <summary>
/// Internal selector for updating size, alpha or maximum particle count.
/// </summary>
internal enum typeUpdater
{
    Size,
    Alpha,
    MaxParticles
}
