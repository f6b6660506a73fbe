/// <summary>
/// Base of the client-side jobs that run as service requests and tasks.
/// </summary>
internal abstract class TaskBase
{
}
