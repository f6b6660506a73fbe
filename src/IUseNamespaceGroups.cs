/// <summary>
/// Marks a class that groups its listeners by namespace.
/// </summary>
internal interface IUseNamespaceGroups
{
}
