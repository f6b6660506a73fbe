/// <summary>
/// A machine entity's state: whether it is the local player's, AI-controlled, disabled or
/// hidden, and its owner and entity ids.
/// </summary>
internal sealed class WeaponEntityState
{
	bool _isOwner;
	bool _isAI;
	bool _isDisabled;
	bool _isHidden;
	int _ownerId;
	int _machineId;

	public void SetIsOwner(bool isOwner)
	{
		_isOwner = isOwner;
	}

	public void SetIsAI(bool isAI)
	{
		_isAI = isAI;
	}

	public void SetOwner(int ownerId, int machineId)
	{
		_ownerId = ownerId;
		_machineId = machineId;
	}

	public void SetDisabled(bool isDisabled)
	{
		_isDisabled = isDisabled;
	}

	public void SetHidden(bool isHidden)
	{
		_isHidden = isHidden;
	}

	public void SetIds(int ownerId, int machineId)
	{
		SetOwner(ownerId, machineId);
	}
}
