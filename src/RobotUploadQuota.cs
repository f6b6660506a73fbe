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

	public uint GetUploadCount()
	{
		return _uploadCount;
	}

	public uint GetUploadLimit()
	{
		return _uploadLimit;
	}
}
