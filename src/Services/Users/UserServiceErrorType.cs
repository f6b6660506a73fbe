namespace Services.Users
{
    /// <summary>
    /// How a request to the account web service ended.
    /// </summary>
    internal enum UserServiceErrorType
    {
        Success,
        GenericError,
        EmailAddressNotValid,
        DuplicateEmailAddress
    }
}
