/// <summary>
/// Single int count exposed through get and set methods.
/// </summary>
interface ICountHolder
{
	int GetCount();
	void SetCount(int count);
}
