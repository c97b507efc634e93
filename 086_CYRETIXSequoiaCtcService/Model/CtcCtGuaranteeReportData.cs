/*
 * Data-layer record of one guarantee report: its report id and location, a nullable completion
 * percentage, the HeliosNotifiedComplete and last-update timestamps, and a count of processing
 * attempts.
 */
using System;
using CYRETIX.Sequoia.CtcService;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CtcService.Model
{
    internal class CtcCtGuaranteeReportData : ICtcCtGuaranteeReportData
    {
        #region ICtcCtGuaranteeReportData Members

        public Guid CtcCtGuaranteeReportId { get; set; }

        public Guid ReportId { get; set; }

        public string ReportLocation { get; set; }

        public int? CompletionPercentage { get; set; }

        public DateTime? HeliosNotifiedComplete { get; set; }

        public DateTime? LastUpdatedAt { get; set; }

        public int ProcessAttempts { get; set; }

        #endregion
    }
}
