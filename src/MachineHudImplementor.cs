using UnityEngine;

/// <summary>
/// The HUD of a machine, built with MachineHudEntityDescriptor in the machine's group: its labels
/// show the machine's speed and altitude in whole units.
/// </summary>
internal sealed class MachineHudImplementor : MonoBehaviour, ISpeedDisplay, IAltitudeDisplay
{
    [SerializeField] UILabel _speedLabel;
    [SerializeField] UILabel _altitudeLabel;

    public float displayedSpeed3d
    {
        set { _speedLabel.text = Mathf.RoundToInt(value).ToString(); }
    }

    public float displayedAltitude3d
    {
        set { _altitudeLabel.text = Mathf.RoundToInt(value).ToString(); }
    }
}
