internal sealed class grd
{
}
