/// <summary>
/// Empty sealed class that holds no state and defines no behaviour.
/// </summary>
internal sealed class bcj
{
}
