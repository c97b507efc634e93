/*
 * Holds the data of one additional-information query as settable properties: an issue time, a
 * message log Guid, two strings, and lists of amendment, clarification and document queries.
 * Callers fill the properties and lists; the class does no work of its own.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsAdditionalInformationQuery : Domain.Entities.Ics.IIcsAdditionalInformationQuery
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IIcsAdditionalInformationQuery

        public DateTime? IssueDateTime { get; set; }

        public Guid HeliosMessageLogId { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string ResponsibleMemberState { get; set; }

        /// <summary>
        /// Amendments, Clarifications and Documents each start as an empty list, so items can be
        /// added without a null check unless a caller sets a list to null.
        /// </summary>
        public IList<Domain.Entities.Ics.IIcsAmendmentQuery> Amendments { get; set; } = new List<Domain.Entities.Ics.IIcsAmendmentQuery>();

        public IList<Domain.Entities.Ics.IIcsClarificationQuery> Clarifications { get; set; } = new List<Domain.Entities.Ics.IIcsClarificationQuery>();

        public IList<Domain.Entities.Ics.IIcsDocumentQuery> Documents { get; set; } = new List<Domain.Entities.Ics.IIcsDocumentQuery>();

        #endregion
    }
}
