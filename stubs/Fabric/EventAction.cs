// Stand-in for the audio-event library (Fabric): what a posted event asks for. Written from the calls in src/.
namespace Fabric
{
    public enum EventAction
    {
        PlaySound,
        StopSound,
    }
}
