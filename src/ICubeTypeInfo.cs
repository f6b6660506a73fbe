/// <summary>
/// Supplies a label string and a CubeTypeID through separate getters.
/// </summary>
interface ICubeTypeInfo
{
    string GetLabelText();
    CubeTypeID GetCubeType();
}
