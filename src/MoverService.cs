internal sealed class MoverService
{
}
