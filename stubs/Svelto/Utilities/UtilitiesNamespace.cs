// Stand-in for the Svelto framework (Svelto.Utilities). Written from the calls in src/.
namespace Svelto.Utilities
{
    /// <summary>
    /// src/ imports this namespace (src/HudEntityDescriptor.cs) without naming any of its members;
    /// a namespace only exists in C# when it holds a type, so this empty holder keeps the import valid.
    /// </summary>
    public static class UtilitiesNamespace
    {
    }
}
