namespace Robocraft.GUI
{
    /// <summary>
    /// A value carried by a generic component message, packed and unpacked by its type.
    /// </summary>
    internal interface IGenericComponentDataContainer
    {
        void PackData<T>(T data);
        T UnpackData<T>();
    }
}
