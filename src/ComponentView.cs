using Robocraft.GUI;
using UnityEngine;

/// <summary>
/// A GUI component's view: shown, hidden, enabled and disabled by its presenter, and passing
/// messages up to the nearest enclosing component's presenter.
/// </summary>
internal class ComponentView : MonoBehaviour
{
    IComponentEditor _presenter;

    internal void BindPresenter(IComponentEditor presenter)
    {
        _presenter = presenter;
    }

    public virtual void Show()
    {
        gameObject.SetActive(true);
    }

    public virtual void Hide()
    {
        gameObject.SetActive(false);
    }

    public virtual void EnableSelf()
    {
        enabled = true;
    }

    public virtual void DisableSelf()
    {
        enabled = false;
    }

    public void SetGuiViewName(string viewName)
    {
        gameObject.name = viewName;
    }

    /// <summary>
    /// A click no longer tints the button's target.
    /// </summary>
    public void DisableClickAnimation()
    {
        UIButtonColor button = GetComponent<UIButtonColor>();
        if (button != null)
        {
            button.tweenTarget = null;
        }
    }

    /// <summary>
    /// Moves the view under another parent and changes nothing else.
    /// </summary>
    public void ReparentOnly(Transform parent)
    {
        transform.parent = parent;
    }

    public void BubbleMessageUp(GenericComponentMessage message)
    {
        Transform parent = transform.parent;
        while (parent != null)
        {
            ComponentView parentView = parent.GetComponent<ComponentView>();
            if (parentView != null && parentView._presenter != null)
            {
                parentView._presenter.HandleMessage(message);
                return;
            }
            parent = parent.parent;
        }
    }
}
