internal sealed class dtx
{
}
