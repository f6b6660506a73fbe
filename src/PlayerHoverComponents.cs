/// <summary>
/// The body component of a player hover entity.
/// </summary>
internal interface IBodyComponent
{
}

/// <summary>
/// The input component of a player hover entity: its movement input vector.
/// </summary>
internal interface IInputComponent
{
    UnityEngine.Vector4 GetInputVector();
}

/// <summary>
/// The settings component of a player hover entity.
/// </summary>
internal interface ISettingsComponent
{
}

/// <summary>
/// The functionals component of a player hover entity.
/// </summary>
internal interface IFunctionalsComponent
{
}
