namespace Login
{
    /// <summary>
    /// What registering a new user takes.
    /// </summary>
    internal sealed class RegisterNewUserDependency
    {
    }
}
