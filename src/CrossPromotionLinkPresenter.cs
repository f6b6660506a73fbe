using UnityEngine;

/// <summary>
/// Shows the cross-promotion image in its view and opens the promoted link when it is clicked.
/// With no promotion set (nothing in the game sets one), the view is hidden.
/// </summary>
internal sealed class CrossPromotionLinkPresenter
{
    CrossPromotionLinkView _view;
    Texture2D _texture;
    string _link;

    public void RegisterView(CrossPromotionLinkView view)
    {
        _view = view;
        ShowPromotion();
    }

    public void OpenLink()
    {
        if (string.IsNullOrEmpty(_link) == false)
            Application.OpenURL(_link);
    }

    void ShowPromotion()
    {
        if (_texture == null || string.IsNullOrEmpty(_link))
            _view.Hide();
        else
            _view.SetTexture(_texture);
    }
}
