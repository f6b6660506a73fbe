/*
 * A request taking no data, answered with the cosmetic render limits.
 */
using Svelto.ServiceLayer;

internal interface ICosmeticLimitsRequest : IServiceRequest, IAnswerOnComplete<CosmeticRenderLimits>
{
}
