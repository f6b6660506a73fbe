using System.Collections.Generic;

namespace Mothership
{
	/// <summary>
	/// The cube categories of the inventory: the selected one, and which are available and
	/// highlighted.
	/// </summary>
	internal sealed class CubeCategoryController
	{
		readonly Dictionary<CubeCategory, bool> _available = new Dictionary<CubeCategory, bool>();
		readonly HashSet<CubeCategory> _highlighted = new HashSet<CubeCategory>();

		internal CubeCategory SelectedCategory { get; set; }

		internal void SetCategoryState(CubeCategory category, bool isAvailable, bool isHighlighted)
		{
			_available[category] = isAvailable;
			if (isHighlighted)
			{
				_highlighted.Add(category);
			}
			else
			{
				_highlighted.Remove(category);
			}
		}
	}
}
