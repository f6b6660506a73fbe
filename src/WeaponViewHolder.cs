using UnityEngine;

/// <summary>
/// The object that shows a weapon.
/// </summary>
internal sealed class WeaponViewHolder
{
	public readonly GameObject view;

	public WeaponViewHolder(GameObject view)
	{
		this.view = view;
	}
}
