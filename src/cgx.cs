using Svelto.ServiceLayer;

internal interface cgx : IServiceRequest, IAnswerOnComplete<gkv>
{
}
