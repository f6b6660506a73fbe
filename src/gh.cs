internal sealed class gh
{
}
