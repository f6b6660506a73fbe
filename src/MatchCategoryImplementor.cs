using Svelto.ECS;
using UnityEngine;

/// <summary>
/// On a widget of a match category: the category it shows (set in the inspector) and the widgets
/// that take its colors. The change flag tells its listeners with the widget's entity id, its
/// GameObject's id.
/// </summary>
internal sealed class MatchCategoryImplementor : MonoBehaviour, PhysicsData, ColorTarget
{
    [SerializeField] CategoryIndex _matchCategoryIndex;
    [SerializeField] UISprite _background;
    [SerializeField] UISprite _border;
    [SerializeField] UILabel _text;
    [SerializeField] UISprite _icon;

    public CategoryIndex matchCategoryIndex
    {
        get { return _matchCategoryIndex; }
    }

    public Color backgroundColor
    {
        set { _background.color = value; }
    }

    public Color borderColor
    {
        set { _border.color = value; }
    }

    public Color textColor
    {
        set { _text.color = value; }
    }

    public Color iconColor
    {
        set { _icon.color = value; }
    }

    public DispatchOnSet<bool> colorsChanged { get; private set; }

    void Awake()
    {
        colorsChanged = new DispatchOnSet<bool>(gameObject.GetInstanceID());
    }
}
