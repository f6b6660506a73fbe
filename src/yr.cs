internal sealed class yr
{
}
