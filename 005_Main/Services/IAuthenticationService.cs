namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IAuthenticationService
    {
        /// <summary>
        /// Authenticates the current Windows identity.
        /// </summary>
        /// <returns>True if authentication was successful or false otherwise.</returns>
        bool Authenticate();
    }
}
