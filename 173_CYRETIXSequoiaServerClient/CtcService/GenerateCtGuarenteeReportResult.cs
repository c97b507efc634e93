/*
 * Result of a guarantee report request, holding a status code, an optional generation time and the
 * report identifier.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    public class GenerateCtGuarenteeReportResult
    {
        public ReportStatusCode ReportStatusCode { get; set; }
        /// <summary>
        /// Nullable, so it can stay unset.
        /// </summary>
        public DateTime? ReportGeneratedAt { get; set; }
        public Guid ReportId { get; set; }
    }
}
