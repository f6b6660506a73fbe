internal sealed class WorldModel
{
}
