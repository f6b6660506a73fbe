/// <summary>
/// The value dispatched by the machine observable.
/// </summary>
internal struct ftw
{
}
