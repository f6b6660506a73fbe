/*
 * Legacy component contract with one method that stops audio.
 */
using Svelto.ES.Legacy;

interface IAudioStopper : IComponent
{
    void StopAudio();
}
