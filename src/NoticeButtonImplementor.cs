using Svelto.ECS;
using UnityEngine;

/// <summary>
/// On the notice button: the object it shows, and whether it was pressed; a click presses it. The
/// press tells its listeners with the button's entity id, its GameObject's id.
/// </summary>
internal sealed class NoticeButtonImplementor : MonoBehaviour, IButtonPressState, ViewComponent2
{
    public DispatchOnChange<bool> buttonPressed { get; private set; }

    public GameObject referencedGO
    {
        get { return gameObject; }
    }

    void Awake()
    {
        buttonPressed = new DispatchOnChange<bool>(gameObject.GetInstanceID());
    }

    void OnClick()
    {
        buttonPressed.value = true;
    }
}
