internal sealed class caj
{
}
