/*
 * Do-nothing routine: never busy, never reports completion, and its enumerator yields no steps.
 */
using System.Collections;

internal sealed class NullRoutine : IRoutine
{
 public bool IsComplete()
 {
  return false;
 }

 public IEnumerator CreateEnumerator()
 {
  yield break;
 }

 public bool IsBusy()
 {
  return false;
 }

 public void Pause()
 {
 }

 public void Resume()
 {
 }
}
