/*
 * Entity contract wrapping a mutable list of information strings.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsErrorAdditionalInformation : ISequoiaEntity, IUniqueIdentifier
    {
        IList<string> Information { get; set; }
    }
}
