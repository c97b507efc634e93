/*
 * One amendment request within an information request: a reference and its requested items.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Events;

    public interface IIcsResponseIE3Q02AmendmentRequest : ISequoiaEntity
    {
        string Reference { get; set; }

        List<IIcsResponseIE3Q02AmendmentAdditionalInformation> AdditionalInformation { get; set; }
    }
}
