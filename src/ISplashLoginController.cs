using Login;
using System.Collections;

/// <summary>
/// RunLoginRoutine returns an IEnumerator, so it is stepped as a coroutine.
/// </summary>
interface ISplashLoginController
{
    void ApplyLoginState(gnq state);
    IEnumerator RunLoginRoutine();
    bool IsLoginComplete();
    bool CanHandleMessage(SplashLoginGUIMessageType messageType);
}
