namespace Login
{
    /// <summary>
    /// The states the splash login screen is put in.
    /// </summary>
    internal enum SplashLoginState
    {
    }
}
