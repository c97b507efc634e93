using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Errors
{
    /// <summary>
    /// Used to wrap up information to pass to the error presenter
    /// </summary>
    public class ErrorDataObject
    {
        public string ErrorMessage
        {
            get; set;
        }

        /// <summary>
        /// Any additional info that can be obtained, not to be displayed in a grid directly, as that could get messy (i.e. Entity Type, property name, etc.)
        /// </summary>
        public IList<AdditionalInformation> AdditionalInformation
        {
            get; set;
        }
    }
}
