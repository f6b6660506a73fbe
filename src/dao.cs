internal sealed class dao
{
}
