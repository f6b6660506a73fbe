/*
 * On click, raises OnButtonPressed with a fixed identifier string, then builds and runs
 * EnterSinglePlayerCommand from the injected factory.
 */
using Svelto.Command;
using Svelto.IoC;
using System;
using UnityEngine;
internal sealed class EnterPlanetSinglePlayerButton : MonoBehaviour
{
    /// <summary>
    /// The empty default delegate lets OnClick raise the event without a null check.
    /// </summary>
    public event Action<string> OnButtonPressed = delegate
    {
    };
    [Inject]
    ICommandFactory commandFactory { get; set; }

    void OnClick()
    {
        OnButtonPressed("Men_Planetary_B_TrainingMode");
        commandFactory.Build<EnterSinglePlayerCommand>().Execute();
    }
}
