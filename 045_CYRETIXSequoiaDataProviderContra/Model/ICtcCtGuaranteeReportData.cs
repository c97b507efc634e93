/*
 * Tracks one report job: its report id and location, an optional completion percentage, optional
 * completion-notification and last-update timestamps, and a required ProcessAttempts count.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcCtGuaranteeReportData
    {
        Guid CtcCtGuaranteeReportId { get; set; }
        Guid ReportId { get; set; }
        string ReportLocation { get; set; }
        int? CompletionPercentage { get; set; }
        DateTime? HeliosNotifiedComplete { get; set; }
        DateTime? LastUpdatedAt { get; set; }
        int ProcessAttempts { get; set; }
    }
}
