namespace FloatingNametags.API
{
    /// <summary>
    /// The registry of service handlers and view bindings.
    /// </summary>
    internal interface IBindingRegistry
    {
    }
}
