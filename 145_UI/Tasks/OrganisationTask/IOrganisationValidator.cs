using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.OrganisationTask
{
    /// <summary>
    /// Validates Organisation details.
    /// </summary>
    public interface IOrganisationValidator
    {
        /// <summary>
        /// Validates Organisation data captured and stored in the state bag.
        /// </summary>
        /// <param name="stateBag"> Meta Data containing the Organisation information.</param>
        /// <returns>ErrorDetails a list or error details encountered in the validation process.</returns>
        IList<IErrorDetail> Validate(IDictionary<string, object> stateBag);
    }
}
