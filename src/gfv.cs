internal sealed class gfv
{
}
