/*
 * Applies a SplashLoginState, runs login as an IEnumerator routine, reports completion, and says
 * which message types it handles.
 */
using Login;
using System.Collections;

interface ISplashLoginController
{
    void ApplyLoginState(SplashLoginState state);
    IEnumerator RunLoginRoutine();
    bool IsLoginComplete();
    bool CanHandleMessage(SplashLoginGUIMessageType messageType);
}
