/// <summary>
/// How a custom game setting change ended.
/// </summary>
internal enum bte
{
	Success,
	NotSessionLeader,
	InvalidKey,
	InvalidValue,
	SessionNotFound,
	UnknownError
}
