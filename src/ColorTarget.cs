using Svelto.ECS;
using UnityEngine;

/// <summary>
/// The colors a category widget shows, and the flag that tells when they changed.
/// </summary>
internal interface ColorTarget
{
    Color backgroundColor { set; }
    Color borderColor { set; }
    Color textColor { set; }
    Color iconColor { set; }
    DispatchOnSet<bool> colorsChanged { get; }
}
