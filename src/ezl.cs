internal sealed class ezl : ICubeProvider
{
}
