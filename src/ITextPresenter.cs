/// <summary>
/// Sets primary and secondary text strings on an implementer.
/// </summary>
interface ITextPresenter
{
    void SetPrimaryText(string text);
    void SetSecondaryText(string text);
}
