using System.Collections;

/// <summary>
/// A routine that can be run, paused and resumed, and tells whether it is complete or busy.
/// </summary>
internal interface IRoutine
{
 bool IsComplete();
 IEnumerator CreateEnumerator();
 bool IsBusy();
 void Pause();
 void Resume();
}
