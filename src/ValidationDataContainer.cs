using Robocraft.GUI;

/// <summary>
/// A validation message carried by a component message; only strings are packed and unpacked.
/// </summary>
internal sealed class ValidationDataContainer : IGenericComponentDataContainer
{
    string _message;

    public ValidationDataContainer(string message)
    {
        _message = message;
    }

    public void PackData<T>(T data)
    {
        if (typeof(T) == typeof(string))
        {
            _message = (string)(object)data;
        }
    }

    public T UnpackData<T>()
    {
        if (typeof(T) == typeof(string))
        {
            return (T)(object)_message;
        }
        return default(T);
    }
}
