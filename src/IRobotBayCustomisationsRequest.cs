/*
 * Executable service request taking a string and completing with a
 * GetRobotBayCustomisationsResponse.
 */
using Services.Web.Photon;
using Svelto.ServiceLayer;

interface IRobotBayCustomisationsRequest : IServiceRequest<string>, IAnswerOnComplete<GetRobotBayCustomisationsResponse>, IServiceRequest
{
    void Execute();
}
