namespace Mothership
{
	/// <summary>
	/// A bundle sold in the real money store.
	/// </summary>
	internal sealed class RealMoneyStoreItemBundle
	{
	}
}
