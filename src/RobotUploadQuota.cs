/// <summary>
/// The player's robot uploads: how many there are and the limit.
/// </summary>
internal sealed class RobotUploadQuota
{
	readonly uint _uploadCount;
	readonly uint _uploadLimit;

	public RobotUploadQuota(uint uploadCount, uint uploadLimit)
	{
		_uploadCount = uploadCount;
		_uploadLimit = uploadLimit;
	}

	public uint agzu()
	{
		return _uploadCount;
	}

	public uint agzw()
	{
		return _uploadLimit;
	}
}
