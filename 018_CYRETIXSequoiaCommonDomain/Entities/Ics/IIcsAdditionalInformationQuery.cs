/*
 * Groups one information query for a declaration, found by local reference number, into amendment,
 * clarification and document queries, each with its own reference and detail lines.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using System.Collections.Generic;
    using Events;

    public interface IIcsAdditionalInformationQuery : ISequoiaEntity
    {
        DateTime? IssueDateTime { get; set; }

        Guid HeliosMessageLogId { get; set; }

        string LocalReferenceNumber { get; set; }

        IList<IIcsAmendmentQuery> Amendments { get; set; }

        IList<IIcsClarificationQuery> Clarifications { get; set; }

        IList<IIcsDocumentQuery> Documents { get; set; }

        string ResponsibleMemberState { get; set; }
    }
}
