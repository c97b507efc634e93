/*
 * Turns one DEP record into four display strings for a job report sub-report. The received time is
 * formatted as day/month/year and 24-hour time, and null becomes empty.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.JobEditorReport
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Reports;

    public class DepSubReportDataSource
    {
        #region Public Properties

        public string LocationDetails { get; private set; }

        public string CustomsDetails { get; private set; }

        public string ReceivedTime { get; private set; }

        public string DucrDetails { get; private set; }

        #endregion

        #region Public Methods

        public void MapDataSourceProperties(JobReportDepData data)
        {
            this.LocationDetails = data.Location;
            this.CustomsDetails = data.Customs;
            // The date and time separators come from the current culture, because no culture is
            // passed to ToString.
            this.ReceivedTime = data.Received != null ? ((DateTime)data.Received).ToString("dd/MM/yyyy HH:mm") : string.Empty;
            this.DucrDetails = data.UniqueConsignmentReference;
        }

        #endregion
    }
}
