/// <summary>
/// Public int Value and bool IsSet; a default instance has IsSet false and Value zero.
/// </summary>
struct PairState
{
	public int Value;

	public bool IsSet;
}
