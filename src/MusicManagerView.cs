using Fabric;
using Svelto.IoC;
using UnityEngine;

/// <summary>
/// The battle music: starts it and switches between its loops through the audio events set on
/// it. Only one loop plays at a time.
/// </summary>
internal sealed class MusicManagerView : MonoBehaviour, IInitialize
{
	[SerializeField] string startEvent;
	[SerializeField] string mainLoopEvent;
	[SerializeField] string secondaryLoopEvent;
	[SerializeField] string endGameLoopEvent;
	[SerializeField] string votingScreenLoopEvent;

	string _playingLoop;

	[Inject]
	internal MusicController controller { private get; set; }

	public void OnDependenciesInjected()
	{
		controller.BindMusicView(this);
	}

	internal void StartMusic()
	{
		EventManager.Instance.PostEvent(startEvent, EventAction.PlaySound, null, gameObject);
	}

	internal void SwitchToMainLoop()
	{
		SwitchTo(mainLoopEvent);
	}

	internal void SwitchToSecondaryLoop()
	{
		SwitchTo(secondaryLoopEvent);
	}

	internal void SwitchToEndGameLoop()
	{
		SwitchTo(endGameLoopEvent);
	}

	internal void SwitchToVotingScreenLoop()
	{
		SwitchTo(votingScreenLoopEvent);
	}

	void SwitchTo(string loopEvent)
	{
		if (_playingLoop != null)
		{
			EventManager.Instance.PostEvent(_playingLoop, EventAction.StopSound, null, gameObject);
		}
		_playingLoop = loopEvent;
		EventManager.Instance.PostEvent(loopEvent, EventAction.PlaySound, null, gameObject);
	}
}
