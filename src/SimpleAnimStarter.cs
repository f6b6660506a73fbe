/*
 * Plays the named Animator state on start and on every enable, doing nothing when no Animator is
 * attached.
 */
using UnityEngine;

public class SimpleAnimStarter : MonoBehaviour
{
	public string stateName;
	private void PlayAnimation()
	{
		Animator component = GetComponent<Animator>();
		if (component != null)
		{
			component.Play(this.stateName);
		}
	}

	private void Start()
	{
		PlayAnimation();
	}

	private void OnEnable()
	{
		PlayAnimation();
	}
}
