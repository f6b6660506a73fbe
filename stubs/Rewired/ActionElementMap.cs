// Stand-in for the input library (Rewired): one controller element bound to one action. Plain: no device is read. Written from the calls in src/.
namespace Rewired
{
    /// <summary>One controller element bound to one action. src/ only passes it around.</summary>
    public class ActionElementMap
    {
    }
}
