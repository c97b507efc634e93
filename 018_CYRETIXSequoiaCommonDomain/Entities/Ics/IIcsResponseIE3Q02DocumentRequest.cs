/*
 * One document request within an information request: a reference and its requested items.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Events;

    public interface IIcsResponseIE3Q02DocumentRequest : ISequoiaEntity
    {
        string Reference { get; set; }

        List<IIcsResponseIE3Q02DocumentAdditionalInformation> AdditionalInformation { get; set; }
    }
}
