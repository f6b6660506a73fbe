/// <summary>
/// How a custom game setting change ended.
/// </summary>
internal enum CustomGameConfigChangeResult
{
	Success,
	NotSessionLeader,
	InvalidKey,
	InvalidValue,
	SessionNotFound,
	UnknownError
}
