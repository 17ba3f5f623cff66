namespace AutoDialerOperator.Licensing
{
    /// <summary>
    /// The status the licensing server gives a credential request, by the names the server sends.
    /// </summary>
    internal enum CredentialStatus
    {
        NotFound,
        OK,
        DEMO_MODE_IS_DISABLED,
        DIRECTION_IS_NOT_SUPPORTED,
        QUOTA_OVERUSED,
        UNEXPECTED_ERROR
    }
}
