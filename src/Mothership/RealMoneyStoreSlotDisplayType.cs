namespace Mothership
{
	/// <summary>
	/// How a slot of the real money store shows its item.
	/// </summary>
	internal enum RealMoneyStoreSlotDisplayType
	{
		Normal
	}
}
