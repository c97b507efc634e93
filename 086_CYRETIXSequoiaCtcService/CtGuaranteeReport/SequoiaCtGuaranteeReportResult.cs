/*
 * Holds the outcome of a guarantee report request: report and conversation identifiers, a status
 * code, and an optional generation time and queue position.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.CtcService.CtGuaranteeReport
{
    internal class SequoiaCtGuaranteeReportResult
    {
        public Guid ReportId { get; set; }

        public Guid ConversationId { get; set; }

        public ReportStatusCode ReportStatus {get;set;}

        public DateTime? ReportGeneratedAt { get; set; }

        public int? QueuePosition { get; set; }
    }
}
