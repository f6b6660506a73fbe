internal sealed class hbs
{
    readonly yr _lockState;

    public hbs(yr lockState)
    {
        _lockState = lockState;
    }
}
