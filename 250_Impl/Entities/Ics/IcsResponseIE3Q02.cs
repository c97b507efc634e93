/*
 * Holds the response type used by the notification's InformationRequest slot: a responsible member
 * state, an issue date, and three lists of amendment, clarification and document requests.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsResponseIE3Q02 : Domain.Entities.Ics.IIcsResponseIE3Q02
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }
        #endregion

        #region IIcsResponseIE3Q02

        public string ResponsibleMemberState { get; set; }

        /// <summary>
        /// DocumentIssueDate is non-nullable, unlike the nullable times on the other response
        /// types, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime DocumentIssueDate { get; set; }

        /// <summary>
        /// The three request lists start empty and are concrete List types, so callers can add to
        /// them directly.
        /// </summary>
        public List<Domain.Entities.Ics.IIcsResponseIE3Q02AmendmentRequest> AmendmentRequests { get; set; } = new List<Domain.Entities.Ics.IIcsResponseIE3Q02AmendmentRequest>();


        public List<Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationRequest> ClarificationRequests { get; set; } = new List<Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationRequest>();

        public List<Domain.Entities.Ics.IIcsResponseIE3Q02DocumentRequest> DocumentRequests { get; set; } = new List<Domain.Entities.Ics.IIcsResponseIE3Q02DocumentRequest>();


        #endregion
    }
}
