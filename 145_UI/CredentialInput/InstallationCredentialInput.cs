namespace CYRETIX.Sequoia.Server.Installer.CredentialInput
{
    #region Nested Classes

    public interface ICredentialInformation
    {
        /// <summary>
        /// Gets the user name to be used in later processing.
        /// </summary>
        /// <returns>
        /// The user name to be used for credentials.
        /// </returns>
        /// <remarks>
        /// This method will free internal references, if any.
        /// </remarks>
        string UserName { get; }

        /// <summary>
        /// Gets the password to be used for lateer processing.
        /// </summary>
        /// <returns>
        /// The password to be used for credentials.
        /// </returns>
        /// <remarks>
        /// This method will free internal references, if any.
        /// </remarks>
        string Password { get; }
    }

    #endregion Nested Classes

    public interface IUserPasswordInput
    {
        ICredentialInformation GetCredential();
    }

}
