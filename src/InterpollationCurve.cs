public enum InterpollationCurve
{
    /// <summary>
    /// Values follow order: InverseLinear is 0, Linear is 4 and FastIncrease is 6.
    /// </summary>
    InverseLinear,
    InverseSine,
    InverseSquare,
    SharpInverseSquare,
    Linear, 		// F(x) = x 				= Linear
    Square, 		// F(x) = x * x				= Exponential 
    FastIncrease	// F(X) = (x + 100/100)^8	= ULTRA-Exponential
}
