/// <summary>
/// The model component of a model entity.
/// </summary>
internal interface ViewModel
{
}
