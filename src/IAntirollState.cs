/// <summary>
/// Read-only anti-roll force plus a writable antiRollForceApplied flag.
/// </summary>
interface IAntirollState
{
	float antirollForce
    {
		get;
	}

	bool antiRollForceApplied
    {
		get;
		set;
	}
}
