/// <summary>
/// A sealed class whose body is empty, so it holds no data.
/// </summary>
internal sealed class anj
{
}
