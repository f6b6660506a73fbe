/*
 * Keeps the set of highlighted cube types, changed one type at a time.
 */
using System.Collections.Generic;

namespace Mothership
{
	/// <summary>
	/// Which cube types the inventory highlights.
	/// </summary>
	internal sealed class CubeTypeAvailability
	{
		readonly HashSet<CubeTypeID> _highlighted = new HashSet<CubeTypeID>();

		internal void SetCubeHighlighted(CubeTypeID cubeType, bool isHighlighted)
		{
			// A repeated add, or removing a type not in the set, leaves it unchanged.
			if (isHighlighted)
			{
				_highlighted.Add(cubeType);
			}
			else
			{
				_highlighted.Remove(cubeType);
			}
		}
	}
}
