internal sealed class duz
{
    readonly caj _inputSource;

    public duz(caj inputSource)
    {
        _inputSource = inputSource;
    }
}
