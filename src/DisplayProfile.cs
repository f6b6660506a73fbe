/// <summary>
/// Holds display settings: three labels and X and Y scales fixed at construction, plus a level,
/// tier and weight that callers may change. The constructor picks one of two lookup strings for the
/// primary label by the flag, fills the other two labels from fixed lookups, and sets both scales
/// to 1. The label and scale setters are private, so those values stay as built. Level, tier and
/// weight start at zero until SetLevel, SetTier or SetWeight is called.
/// </summary>
internal sealed class DisplayProfile : DisplayProfileBase
{
    private string _primaryLabel;
    private string _secondaryLabel;
    private string _tertiaryLabel;
    private float _scaleX;
    private float _scaleY;
    private int _level;
    private int _tier;
    private float _weight;

    public DisplayProfile(bool useFirstLabel)
    {
        string primaryLabel;
        if (useFirstLabel)
            primaryLabel = StringLookup.Get(115413886);
        else
            primaryLabel = StringLookup.Get(115413637);

        SetPrimaryLabel(primaryLabel);
        SetSecondaryLabel(StringLookup.Get(115413674));
        SetTertiaryLabel(StringLookup.Get(115413695));
        SetScaleX(1f);
        SetScaleY(1f);
    }

    public string GetPrimaryLabel()
    {
        return _primaryLabel;
    }

    private void SetPrimaryLabel(string value)
    {
        _primaryLabel = value;
    }

    public string GetSecondaryLabel()
    {
        return _secondaryLabel;
    }

    private void SetSecondaryLabel(string value)
    {
        _secondaryLabel = value;
    }

    public string GetTertiaryLabel()
    {
        return _tertiaryLabel;
    }

    private void SetTertiaryLabel(string value)
    {
        _tertiaryLabel = value;
    }

    public float GetScaleX()
    {
        return _scaleX;
    }

    private void SetScaleX(float value)
    {
        _scaleX = value;
    }

    public float GetScaleY()
    {
        return _scaleY;
    }

    private void SetScaleY(float value)
    {
        _scaleY = value;
    }

    public int GetLevel()
    {
        return _level;
    }

    public void SetLevel(int value)
    {
        _level = value;
    }

    public int GetTier()
    {
        return _tier;
    }

    public void SetTier(int value)
    {
        _tier = value;
    }

    public float GetWeight()
    {
        return _weight;
    }

    public void SetWeight(float value)
    {
        _weight = value;
    }
}
