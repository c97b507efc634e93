namespace CYRETIX.Sequoia.JobService.JobReport
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Reports;

    /// <summary>
    /// Provider to build job report data.
    /// </summary>
    public interface IJobReportProvider
    {
        /// <summary>
        /// Provide job report data
        /// </summary>
        /// <param name="jobHeaderIdentifier">Job identifier</param>
        /// <returns>Job report data</returns>
        JobReportData ProvideJobReportData(IEntityIdentifier jobHeaderIdentifier);
    }
}
