// Stand-in for the input library (Rewired): a controller's map of elements to actions. Plain: no device is read. Written from the calls in src/.
namespace Rewired
{
    /// <summary>The element-to-action map of one controller. src/ only passes it around; no device is read.</summary>
    public class ControllerMap
    {
    }
}
