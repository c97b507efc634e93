/*
 * One document query line: the same four strings as amendment and clarification lines, plus a file
 * name and an entity identifier for the document.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsDocumentQueryAdditionalInformation : ISequoiaEntity
    {
        string RequestedInformation { get; set; }

        string QueryAdditionalInformation { get; set; }

        string ResponseCode { get; set; }

        string UserAdditionalText { get; set; }

        string FileName { get; set; }

        IEntityIdentifier DocumentIdentifier { get; set; }
    }
}
