using System.Collections.Generic;
using Svelto.DataStructures;
using Svelto.ServiceLayer;

/// <summary>
/// The start-up requests of the loading sequence, each answered with the data it loads.
/// </summary>
internal interface ICubeTypesRequest : IServiceRequest, IAnswerOnComplete<ReadOnlyDictionary<CubeTypeID, CubeType>>
{
}

internal interface cnz : IServiceRequest, IAnswerOnComplete<ReadOnlyDictionary<uint, StartupEntryParameters>>
{
}

internal interface fy : IServiceRequest, IAnswerOnComplete<haz>
{
}

internal interface IColorPaletteRequest : IServiceRequest, IAnswerOnComplete<ColorPalette>
{
}

internal interface sd : IServiceRequest, IAnswerOnComplete<crs>
{
}

internal interface foa : IServiceRequest, IAnswerOnComplete<hfm>
{
}

internal interface ffk : IServiceRequest, IAnswerOnComplete<Dictionary<uint, uint>>
{
}

internal interface bwn : IServiceRequest, IAnswerOnComplete<SessionInfo2>
{
}

internal interface gtl : IServiceRequest, IAnswerOnComplete<GtlResponse>
{
}

internal interface StartupCountRequest : IServiceRequest, IAnswerOnComplete<int>
{
}

internal interface AllCustomisationsRequest : IServiceRequest, IAnswerOnComplete<AllCustomisationsResponse>
{
}

internal interface LevelMapRequest : IServiceRequest, IAnswerOnComplete<IDictionary<uint, uint>>
{
}

internal interface CapacityRequest : IServiceRequest, IAnswerOnComplete<CapacitySettings>
{
}

internal interface ArenaConfigTask : IServiceRequest, IAnswerOnComplete<ArenaConfig>
{
}

/// <summary>
/// Sends a loading analytics event named by the injected string.
/// </summary>
internal interface ILoadingEventRequest : IServiceRequest<string>, IAnswerOnComplete
{
}

/// <summary>
/// Logs a level result.
/// </summary>
internal interface ILogLevelResultRequest : IServiceRequest<LevelResultAnalyticsData>, IAnswerOnComplete
{
}
