namespace Authentication
{
    /// <summary>
    /// The signed-in account, as the rest of the client reads it.
    /// </summary>
    internal static class User
    {
        public static string Username { get; private set; }

        public static string PublicId { get; private set; }

        public static string AuthToken { get; private set; }

        public static string EmailAddress { get; set; }
    }
}
