/*
 * Entity contract for an error: a message string plus a list of additional information entries.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsError : ISequoiaEntity, IUniqueIdentifier
    {
        string ErrorMessage { get; set; }
        IList<ICdsErrorAdditionalInformation> AdditionalInformation { get; set; }
    }
}
