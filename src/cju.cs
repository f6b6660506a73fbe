internal sealed class cju
{
    readonly gfv _chargeState;

    public cju(gfv chargeState)
    {
        _chargeState = chargeState;
    }
}
