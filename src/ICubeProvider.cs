/// <summary>
/// An interface with no members; implementers need provide nothing at all.
/// </summary>
internal interface ICubeProvider
{
}
