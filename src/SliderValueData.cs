using Robocraft.GUI;

/// <summary>
/// A slider value carried by a component message; only floats are packed and unpacked.
/// </summary>
internal sealed class SliderValueData : IGenericComponentDataContainer
{
    float _value;

    public SliderValueData(float value)
    {
        _value = value;
    }

    public void PackData<T>(T data)
    {
        if (typeof(T) == typeof(float))
        {
            _value = (float)(object)data;
        }
    }

    public T UnpackData<T>()
    {
        if (typeof(T) == typeof(float))
        {
            return (T)(object)_value;
        }
        return default(T);
    }
}
