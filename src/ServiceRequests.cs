/*
 * Declares service request contracts from Svelto.ServiceLayer, each joining IServiceRequest with
 * IAnswerOnComplete<T> for one answer type and adding the method that runs it, mostly named
 * Execute.
 */
using System.Collections.Generic;
using Svelto.ServiceLayer;

internal interface IPlayerAnalyticsParametersRequest : IServiceRequest, IAnswerOnComplete<Services.Web.Photon.PlayerAnalyticsGlobalParametersData>
{
    void Execute();
}

internal interface IAbiServiceRequest : IServiceRequest, IAnswerOnComplete<MovementStatsAnswer>
{
    void Execute();
}

internal interface IBkvServiceRequest : IServiceRequest, IAnswerOnComplete<GameStartResult>
{
    void Execute();
}

internal interface IDdhServiceRequest : IServiceRequest, IAnswerOnComplete<ShopData>
{
    void Execute();
}

/// <summary>
/// Also implements IServiceRequest&lt;int&gt;, so it takes an int parameter, and it runs through
/// Execute2 rather than Execute.
/// </summary>
internal interface IIntServiceRequest : IServiceRequest<int>, IAnswerOnComplete<ImageDataResponse>, IServiceRequest
{
    void Execute2();
}

internal interface ILobbyTypeRequest : IServiceRequest, IAnswerOnComplete<LobbyData>
{
    /// <summary>
    /// Runs by submitting a LobbyType rather than through a parameterless Execute.
    /// </summary>
    void SubmitLobbyType(LobbyType lobbyType);
}

internal interface IMrRequest : IServiceRequest, IAnswerOnComplete<RoomTimingData>
{
    void Execute3();
    void SetParameterOverride(ParameterOverride parameterOverride);
}

/// <summary>
/// Also a Svelto.Tasks ITask, so it can be handed to task code as well as run through Execute.
/// </summary>
internal interface IWeaponStatsRequest : IServiceRequest, IAnswerOnComplete<IDictionary<int, WeaponStatsData>>, Svelto.Tasks.ITask, Svelto.Tasks.IAbstractTask
{
    void Execute();
    void SetParameterOverride(ParameterOverride parameterOverride);
}

internal interface IListServiceRequest : IServiceRequest, IAnswerOnComplete<IList<LinkInfo>>, IShareableRequest
{
    void Execute();
}

internal interface IDriRequest : IServiceRequest, IAnswerOnComplete<RobopassData>
{
    void Execute();
}
