using System;

/// <summary>
/// Posts social messages and data to the social screens that listen.
/// </summary>
internal sealed class SocialService
{
	public event Action<SocialMessage> messagePosted;
	public event Action<HeaderList> dataPosted;

	public void PostMessage(SocialMessage message)
	{
		if (messagePosted != null)
			messagePosted(message);
	}

	public void PostData(HeaderList data)
	{
		if (dataPosted != null)
			dataPosted(data);
	}
}
