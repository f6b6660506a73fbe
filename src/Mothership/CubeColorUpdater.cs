using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// Paints a cube of the garage robot: its own colour, or the invalid colour while the cube is
	/// not valid where it stands.
	/// </summary>
	internal sealed class CubeColorUpdater : MonoBehaviour
	{
		[SerializeField] Color invalidColor = Color.red;

		Color _color = Color.white;
		bool _isValid = true;

		internal bool isValid
		{
			get { return _isValid; }
			set
			{
				_isValid = value;
				Apply();
			}
		}

		internal void SetColor(Color color)
		{
			_color = color;
			Apply();
		}

		void Apply()
		{
			Renderer[] renderers = GetComponentsInChildren<Renderer>();
			for (int i = 0; i < renderers.Length; i++)
			{
				renderers[i].material.color = _isValid ? _color : invalidColor;
			}
		}
	}
}
