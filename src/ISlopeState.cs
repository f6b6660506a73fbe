/// <summary>
/// Holds a read-write current slope scalar float.
/// </summary>
interface ISlopeState
{
	float currentSlopeScalar
    {
		get;set;
	}

}
