/// <summary>
/// The view a view provider hands out.
/// </summary>
internal class ProvidedView
{
}
