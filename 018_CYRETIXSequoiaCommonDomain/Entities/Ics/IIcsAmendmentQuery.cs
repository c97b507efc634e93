/*
 * One amendment query: a reference plus the detail lines that carry the requested information and
 * the responses.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Events;

    public interface IIcsAmendmentQuery : ISequoiaEntity
    {
        string Reference { get; set; }

        IList<IIcsAmendmentQueryAdditionalInformation> AdditionalInformation { get; set; }
    }
}
