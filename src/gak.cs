internal sealed class gak
{
    readonly bsb _moduleData;

    public gak(bsb moduleData)
    {
        _moduleData = moduleData;
    }
}
