using System;
namespace EnginesGUI
{
    /// <summary>
    /// How a widget is anchored under one screen configuration rule.
    /// </summary>
    [Serializable]
    public class AnchorConfiguration
    {
    }
}
