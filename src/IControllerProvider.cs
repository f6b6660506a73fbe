/// <summary>
/// Returns a WaveGroup through a single getter method.
/// </summary>
interface IControllerProvider
{
    WaveGroup GetController();
}
