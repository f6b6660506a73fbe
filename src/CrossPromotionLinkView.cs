/*
 * Unity view that registers with an injected presenter on start, shows the texture the presenter
 * supplies, hides itself on request, and passes clicks on to the presenter.
 */
using Svelto.IoC;
using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class CrossPromotionLinkView : MonoBehaviour
{
    UITexture _uiTexture;

    [Inject]
    internal CrossPromotionLinkPresenter crossPromotionLinkPresenter { private get; set; }

    void Start()
    {
        // Cached before registering, so the presenter can call SetTexture right away.
        _uiTexture = GetComponent<UITexture>();

        crossPromotionLinkPresenter.RegisterView(this);
    }

    internal void SetTexture(Texture2D texture2D)
    {
        // Needs Start to have run first; otherwise _uiTexture is still null.
        _uiTexture.mainTexture = texture2D;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    void OnClick()
    {
        crossPromotionLinkPresenter.OpenLink();
    }
}
