using UnityEngine;

/// <summary>
/// The sound events a button posts when hovered and when clicked.
/// </summary>
internal sealed class UIButtonSounds : MonoBehaviour
{
#pragma warning disable 649
    [SerializeField] string hoverSound;
    [SerializeField] string clickSound;
#pragma warning restore 649

    void OnHover(bool isOver)
    {
        if (isOver && !string.IsNullOrEmpty(hoverSound))
        {
            Fabric.EventManager.Instance.PostEvent(hoverSound, Fabric.EventAction.PlaySound);
        }
    }

    void OnClick()
    {
        if (!string.IsNullOrEmpty(clickSound))
        {
            Fabric.EventManager.Instance.PostEvent(clickSound, Fabric.EventAction.PlaySound);
        }
    }
}
