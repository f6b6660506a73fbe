internal sealed class dcs
{
}
