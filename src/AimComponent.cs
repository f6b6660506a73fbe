/// <summary>
/// A machine's aim, computed by its AimCalculator.
/// </summary>
internal sealed class AimComponent
{
	public readonly AimCalculator calculator;

	public AimComponent(AimCalculator calculator)
	{
		this.calculator = calculator;
	}
}
