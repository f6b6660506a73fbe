namespace Game.GUI.CosmeticActions.Simulation
{
    /// <summary>
    /// The layout of the cosmetic actions wheel: whether it is shown.
    /// </summary>
    internal interface ICosmeticActionsWheelLayout
    {
        Svelto.ECS.DispatchOnChange<bool> IsShown { get; }
    }
}
