/*
 * An information request notification: a responsible member state, a required issue date, and
 * separate lists of amendment, clarification and document requests, each with a reference and
 * detail lines.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using System.Collections.Generic;
    using Events;

    public interface IIcsResponseIE3Q02 : ISequoiaEntity
    {
        string ResponsibleMemberState { get; set; }

        DateTime DocumentIssueDate { get; set; }

        List<IIcsResponseIE3Q02AmendmentRequest> AmendmentRequests { get; set; }

        List<IIcsResponseIE3Q02ClarificationRequest> ClarificationRequests { get; set; }

        List<IIcsResponseIE3Q02DocumentRequest> DocumentRequests { get; set; }
    }
}
