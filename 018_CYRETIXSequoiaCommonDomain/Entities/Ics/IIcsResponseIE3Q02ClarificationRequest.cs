/*
 * One clarification request: a reference and its requested items, mirrored on the query side by
 * the clarification query.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Events;

    public interface IIcsResponseIE3Q02ClarificationRequest : ISequoiaEntity
    {
        string Reference { get; set; }

        List<IIcsResponseIE3Q02ClarificationAdditionalInformation> AdditionalInformation { get; set; }
    }
}
