internal sealed class kv
{
}
