/*
 * Multicast event holder: Notify passes a GameObject to every added handler, and the empty
 * starting delegate keeps Notify valid with none.
 */
using System;
using UnityEngine;

internal sealed class ScorePresenter
{
	Action<GameObject> onFireEmpEffect = delegate { };

	public void AddHandler(Action<GameObject> handler)
	{
		onFireEmpEffect += handler;
	}

	public void RemoveHandler(Action<GameObject> handler)
	{
		onFireEmpEffect -= handler;
	}

	public void Notify(GameObject indicator)
	{
		onFireEmpEffect(indicator);
	}
}
