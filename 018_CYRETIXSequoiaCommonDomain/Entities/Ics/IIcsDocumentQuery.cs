/*
 * One document query: a reference and its detail lines, which also carry a file name and document
 * identifier.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Events;

    public interface IIcsDocumentQuery : ISequoiaEntity
    {
        string Reference { get; set; }

        IList<IIcsDocumentQueryAdditionalInformation> AdditionalInformation { get; set; }
    }
}
