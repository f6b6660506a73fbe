/*
 * Plays leg sounds for a machine: a selection sound on each leg, and loop and alt-state sounds on
 * the machine's center object, chosen by the legs' average tier. Static tables map the tiers 7 to
 * 10 to event names, so any other tier makes a lookup throw KeyNotFoundException. Each UpdateLegs
 * call recomputes averageTier and then takes at most one of three actions: enter alt state, exit
 * it, or toggle the loop. The fields loopPlaying, altStateActive and currentLoopEvent carry that
 * state from one call to the next.
 */
using System;
using System.Collections.Generic;

using Svelto.Tasks;

using Fabric;

using Simulation;

using UnityEngine;

internal sealed class CubeLegSoundPlayer
{
	static Dictionary<int, string> loopStartEvents;

	static Dictionary<int, string> selectedEvents;

	static Dictionary<int, string> loopEvents;

	static Dictionary<int, string> enterAltStateEvents;

	static Dictionary<int, string> exitAltStateEvents;

	GameObject soundSource;

	string currentLoopEvent;

	/// <summary>
	/// Stays -1 until the first UpdateLegs, and StartLoop posts nothing while it is negative.
	/// </summary>
	int averageTier = -1;

	bool loopPlaying;

	bool altStateActive;

	public CubeLegSoundPlayer (GameObject machine)
	{
		// Loop and alt-state events are posted on the first MachineCenter found under the machine;
		// selection sounds go to the leg's own object instead.
		soundSource = machine.GetComponentInChildren<MachineCenter> ().gameObject;
	}

	static CubeLegSoundPlayer ()
	{
		var dictionary = new Dictionary<int, string> ();
		dictionary.Add (7,   StringLookup.iiz (115410235));
		dictionary.Add (8,   StringLookup.iiz (115410265));
		dictionary.Add (9,   StringLookup.iiz (115410303));
		dictionary.Add (10,  StringLookup.iiz (115410077));
		loopStartEvents = dictionary;

		dictionary = new Dictionary<int, string> ();
		dictionary.Add (7,   StringLookup.iiz (115410108));
		dictionary.Add (8,   StringLookup.iiz (115410112));
		dictionary.Add (9,   StringLookup.iiz (115410148));
		dictionary.Add (10,  StringLookup.iiz (115409928));
		selectedEvents = dictionary;

		dictionary = new Dictionary<int, string> ();
		dictionary.Add (7,   StringLookup.iiz (115409965));
		dictionary.Add (8,   StringLookup.iiz (115409970));
		dictionary.Add (9,   StringLookup.iiz (115410007));
		dictionary.Add (10,  StringLookup.iiz (115410036));
		loopEvents = dictionary;

		dictionary = new Dictionary<int, string> ();
		dictionary.Add (7,   StringLookup.iiz (115409818));
		dictionary.Add (8,   StringLookup.iiz (115409826));
		dictionary.Add (9,   StringLookup.iiz (115409866));
		dictionary.Add (10,  StringLookup.iiz (115409874));
		enterAltStateEvents = dictionary;

		dictionary = new Dictionary<int, string> ();
		dictionary.Add (7,   StringLookup.iiz (115409915));
		dictionary.Add (8,   StringLookup.iiz (115409667));
		dictionary.Add (9,   StringLookup.iiz (115409707));
		dictionary.Add (10,  StringLookup.iiz (115409715));
		exitAltStateEvents = dictionary;
	}

	public void OnLegAdded (CubeLeg leg)
	{
	}

	public void PlayLegSelected (CubeLeg leg)
	{
		EventManager.Instance.PostEvent (selectedEvents[leg.tier], EventAction.PlaySound, null, leg.gameObject);
	}

	public void UpdateLegs (List<CubeLeg> legs)
	{
		bool shouldLoop = false;
		bool enterAltState = false;
		bool anyActive = false;
		float tierSum = 0f;
		int tierCount = 0;
		for (int i = 0; i < legs.Count; i++) {
			CubeLeg cubeLeg = legs[i];
			CubeLegData legData = cubeLeg.legData;
			CubeLegGraphics legGraphics = cubeLeg.legGraphics;
			// Legs whose T is null add nothing to the flags, the tier sum or the divisor below.
			if (!(cubeLeg.T == null)) {
				shouldLoop |= (!legData.isGrounded || (legGraphics.isStepping && !legGraphics.stepLanded));
				enterAltState |= legData.wantsAltState;
				anyActive |= legData.IsActive ();
				tierSum += cubeLeg.tier;
				tierCount++;
			}
		}
		// Averages over legs whose T is not null, e.g. tiers 8 and 9 give 8.5, which rounds to 8
		// (to even). No such legs divides 0 by 0 and gives NaN, which rounds to an undefined integer.
		averageTier = Mathf.RoundToInt (tierSum / tierCount);
		// Priority order: a leg wanting alt state always enters it. Otherwise, alt state is exited
		// only while some leg is active. Otherwise, the loop toggles only when a leg is active and
		// the wanted state differs, e.g. an active airborne leg with loopPlaying false starts the
		// loop.
		if (enterAltState) {
			EnterAltState ();
		} else if (altStateActive && anyActive) {
			ExitAltState ();
		} else if (anyActive && loopPlaying != shouldLoop) {
			loopPlaying = shouldLoop;
			SetLoopPlaying (shouldLoop);
		}
	}

	internal void StopSound ()
	{
		StopLoop ();
	}

	void SetLoopPlaying (bool play)
	{
		if (play) {
			StartLoop ();
		} else {
			StopLoop ();
		}
	}

	void StartLoop ()
	{
		// Stopping first ensures that at most one loop event plays at a time.
		StopLoop ();
		if (averageTier >= 0) {
			// The started event is remembered so that StopLoop stops the same event even if
			// averageTier has changed since.
			currentLoopEvent = loopEvents [averageTier];
			EventManager.Instance.PostEvent (loopStartEvents [averageTier], EventAction.PlaySound, null, soundSource);
			EventManager.Instance.PostEvent (currentLoopEvent, EventAction.PlaySound, null, soundSource);
		}
	}

	void StopLoop ()
	{
		// A null value means no loop is playing, so repeated stops post nothing.
		if (currentLoopEvent != null) {
			EventManager.Instance.PostEvent (currentLoopEvent, EventAction.StopSound, null, soundSource);
			currentLoopEvent = null;
		}
	}

	void EnterAltState ()
	{
		// The guard makes repeated calls harmless while alt state is held.
		if (!altStateActive) {
			StopLoop ();
			// Clearing loopPlaying means that after exiting alt state, the next update with
			// shouldLoop true restarts the loop.
			loopPlaying = false;
			altStateActive = true;
			EventManager.Instance.PostEvent (enterAltStateEvents [averageTier], EventAction.PlaySound, null, soundSource);
		}
	}

	void ExitAltState ()
	{
		if (altStateActive) {
			altStateActive = false;
			EventManager.Instance.PostEvent (exitAltStateEvents [averageTier], EventAction.PlaySound, null, soundSource);
		}
	}

}
