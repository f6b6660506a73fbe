internal sealed class hfv
{
}
