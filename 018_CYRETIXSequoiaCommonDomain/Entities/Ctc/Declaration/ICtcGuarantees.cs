/*
 * A sequenced guarantee of a given type, carrying an other-guarantee reference string and a list
 * of ICtcGuaranteeReference entries.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcGuarantees : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string GuaranteeType { get; set; }
        string OtherGuaranteeReference { get; set; }
        List<ICtcGuaranteeReference> GuaranteeReferences { get; set; }
    }
}
