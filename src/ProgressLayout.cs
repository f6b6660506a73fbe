/*
 * Mutable layout settings: scale, spacing, a row count, and three optional overrides that stay
 * null unless assigned.
 */
using Building;
using Simulation;

internal sealed class ProgressLayout
{
	public float Scale;
	public float Spacing;
	public int Rows;
	public int? FirstOverride;
	public int? SecondOverride;
	public int? ThirdOverride;
	public ProgressLayout(float scale, float spacing, int rows)
	{
		this.Scale = scale;
		this.Spacing = spacing;
		this.Rows = rows;
	}
	/// <summary>
	/// A copy constructor that copies every field, including the three nullable overrides.
	/// </summary>
	public ProgressLayout(ProgressLayout other)
	{
		this.Scale = other.Scale;
		this.Spacing = other.Spacing;
		this.FirstOverride = other.FirstOverride;
		this.Rows = other.Rows;
		this.SecondOverride = other.SecondOverride;
		this.ThirdOverride = other.ThirdOverride;
	}
}
