namespace Login
{
    /// <summary>
    /// The messages the splash login screen handles.
    /// </summary>
    internal enum SplashLoginGUIMessageType
    {
    }
}
