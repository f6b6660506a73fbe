/// <summary>
/// Returns a ProvidedView through a single getter method.
/// </summary>
interface IViewProvider
{
    ProvidedView GetView();
}
