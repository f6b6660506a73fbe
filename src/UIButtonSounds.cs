using UnityEngine;

/// <summary>
/// The sound event a button posts when clicked.
/// </summary>
internal sealed class UIButtonSounds : MonoBehaviour
{
#pragma warning disable 649
    [SerializeField] string clickSound;
#pragma warning restore 649

    void OnClick()
    {
        if (!string.IsNullOrEmpty(clickSound))
        {
            Fabric.EventManager.Instance.PostEvent(clickSound, Fabric.EventAction.PlaySound);
        }
    }
}
