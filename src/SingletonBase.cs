/// <summary>
/// Base of a singleton that forwards its requests to a relay of type T, made with it.
/// </summary>
internal abstract class SingletonBase<T> where T : new()
{
	protected readonly T MessageRelay = new T();
}
