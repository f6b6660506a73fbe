using System;

/// <summary>
/// The robot's CPU: its normal limit, its highest limit, and the listeners of the current CPU.
/// </summary>
internal interface PowerStateSource
{
	uint __n27b77b517cb8e45fa5a14ed7();
	uint __n5ec3e2c12eb4e9bb3561ff13();
	void __nf7fdd58107a7a282b1ab56df(Action<uint> listener);
	void __n6f8d6deb05db31b1412ed435(Action<uint> listener);
}
