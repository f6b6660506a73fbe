// Stand-in for the platform library (Steamworks): result codes of platform calls. Written from the calls in src/.
namespace Steamworks
{
    public enum EResult
    {
        k_EResultOK = 1,
        k_EResultFail = 2,
    }
}
