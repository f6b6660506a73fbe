/// <summary>
/// The account status and flags the server answers with.
/// </summary>
internal sealed class CheckAccountStatusResult
{
	public int AccountStatus { get; set; }
	public int AccountFlags { get; set; }
}
