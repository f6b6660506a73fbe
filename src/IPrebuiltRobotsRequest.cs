/*
 * Executable service request completing with a PrebuiltRobotsDependency answer.
 */
using Svelto.ServiceLayer;

interface IPrebuiltRobotsRequest : IServiceRequest, IAnswerOnComplete<PrebuiltRobotsDependency>
{
    void Execute();
}
