using Svelto.ECS;

internal sealed class CaptureBaseView : EntityView
{
    public ICaptureProgressComponent apmp;
    public IBaseImmortalComponent apmr;
    public IOwnerTeamIdComponent apms;
}
