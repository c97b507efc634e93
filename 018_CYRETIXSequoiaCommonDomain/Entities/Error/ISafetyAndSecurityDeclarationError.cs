using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Error
{
    /// <summary>
    /// Error for Safty and Security Export data
    /// </summary>
    public interface ISafetyAndSecurityDeclarationError : ISequoiaEntity, IUniqueIdentifier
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
