/*
 * Stops game audio and plays the supernova sound whenever the injected signal fires with a
 * GameObject. Components implementing IAudioStopper are collected through Add and Remove. The
 * signal is subscribed once dependencies are injected and unsubscribed on framework destruction.
 */
using System;
using Fabric;
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.ES.Legacy;
using Svelto.IoC;
using UnityEngine;

internal sealed class SupernovaAudioEngine : IEngine, IInitialize, IWaitForFrameworkDestruction
{
	private FasterList<IAudioStopper> _audioComponents = new FasterList<IAudioStopper>();

	[Inject]
	internal GameObjectSignal SceneRegistry { private get; set; }

	[Inject]
	internal SoundEventQueue AudioPool { private get; set; }

	public Type[] AcceptedComponents()
	{
		return new Type[] { typeof(IAudioStopper) };
	}

	/// <summary>
	/// Other component types are ignored, matching the single type named in AcceptedComponents.
	/// </summary>
	public void Add(IComponent component)
	{
		if (component is IAudioStopper)
		{
			_audioComponents.Add(component as IAudioStopper);
		}
	}

	public void Remove(IComponent component)
	{
		if (component is IAudioStopper)
		{
			_audioComponents.Remove(component as IAudioStopper);
		}
	}

	void IInitialize.OnDependenciesInjected()
	{
		SceneRegistry.Subscribe(new Action<GameObject>(OnSupernova));
	}

	void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
	{
		SceneRegistry.Unsubscribe(new Action<GameObject>(OnSupernova));
	}

	private void OnSupernova(GameObject source)
	{
		for (int i = 0; i < _audioComponents.Count; i++)
		{
			_audioComponents[i].StopAudio();
		}
		// The supernova event is posted only after the registered stoppers and the whole queue are
		// stopped, with the signalled object as its source.
		AudioPool.StopAll();
		EventManager.Instance.PostEvent(AudioFabricEvent.Name(AudioFabricGameEvents.Supernova), EventAction.PlaySound, null, source);
	}
}
