using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Error
{
    /// <summary>
    /// Error for ICS Export data
    /// </summary>
    public interface IIcsDeclarationError : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or set the error message
        /// </summary>
        string ErrorMessage { get; set; }

        /// <summary>
        /// Additional information
        /// </summary>
        List<string> AdditionalInformation { get; set; }
    }
}
