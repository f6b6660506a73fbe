/// <summary>
/// The two currencies: Robits at zero and cosmetic credits at one.
/// </summary>
public enum CurrencyType
{
    Robits = 0,
    CosmeticCredits = 1
}
