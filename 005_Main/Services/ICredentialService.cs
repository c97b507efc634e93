using CYRETIX.Sequoia.Common.Domain.Entities.Identity;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface ICredentialService
    {
        /// <summary>
        /// Stores the specified credentials.
        /// </summary>
        /// <param name="credential">The credentials to store.</param>
        void StoreCredential(ICredential credential);

        /// <summary>
        /// Determines whether there are credentials for the current service and user and optionally checks their validity.
        /// </summary>
        /// <returns>An ICredential instance containing the username and password.</returns>
        ICredential GetCredential();
    }
}
