using System.Collections.Generic;
using Svelto.ServiceLayer;
using Simulation.GUI;
using Svelto.Tasks;

/// <summary>
/// Sends one int value.
/// </summary>
internal interface IPhotonRequest : IServiceRequest<int>
{
}

/// <summary>
/// Sends one string value.
/// </summary>
internal interface IStringRequest : IServiceRequest<string>, IAnswerOnComplete
{
}

/// <summary>
/// Sends a list of names.
/// </summary>
internal interface IRequestDescriptor : IServiceRequest<List<string>>
{
}

/// <summary>
/// Reads the vote thresholds of every vote type; also a task, done once the answer is parsed.
/// </summary>
internal interface IVoteThresholdsRequest : IServiceRequest, IAnswerOnComplete<Dictionary<VoteType, ThresholdData[]>>, ITask, IAbstractTask
{
}

internal interface IPromotionRequest : IServiceRequest<string>, IAnswerOnComplete<PromotionResult>
{
}
