using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// This class encapsulates the results of a save operation performed by an implementation of IClientService.
    /// </summary>
    public class ClientServiceSaveResult
    {
        /// <summary>
        /// Returns a list of strings containing error messages that occurred during a save operation for
        /// providing to the user.
        /// </summary>
        public List<string> ErrorList { get; private set; }

        /// <summary>
        /// Constructor, creates an instance with an empty error list.
        /// </summary>
        public ClientServiceSaveResult()
        {
            this.ErrorList = new List<string>();
        }

        /// <summary>
        /// Constructor, creates an instance with the supplied list of errors.
        /// </summary>
        /// <param name="errorList">List of errors.</param>
        public ClientServiceSaveResult(List<string> errorList)
        {
            this.ErrorList = errorList;
        }
    }
}
