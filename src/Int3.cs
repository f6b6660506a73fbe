using System;

/// <summary>
/// A cell of the cube grid: three integer coordinates, equal when all three are.
/// </summary>
public struct Int3 : IEquatable<Int3>
{
	public int x;
	public int y;
	public int z;

	public Int3(int x, int y, int z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public bool Equals(Int3 other)
	{
		return x == other.x && y == other.y && z == other.z;
	}

	public override bool Equals(object obj)
	{
		return obj is Int3 && Equals((Int3)obj);
	}

	public override int GetHashCode()
	{
		return (x * 73856093) ^ (y * 19349663) ^ (z * 83492791);
	}
}
