/// <summary>
/// Base of the classes that set up a GUI view and its controller when the view is built.
/// </summary>
internal abstract class ViewInitializer
{
}
