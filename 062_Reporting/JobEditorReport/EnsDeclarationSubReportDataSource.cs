/*
 * Turns one entry summary declaration record into display strings for a job report sub-report. It
 * copies the reference, status and office fields and formats the arrival time.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.JobEditorReport
{
    using CYRETIX.Sequoia.Common.Domain.Reports;

    public class EnsDeclarationSubReportDataSource
    {
        #region Public Properties

        public string LocalReferenceNumber { get; private set; }

        public string Type { get; private set; }

        public string ArrivalCustomsOffice { get; private set; }

        public string Status { get; private set; }

        public string MovementReferenceNumber { get; private set; }

        public string ArrivalDateTime { get; private set; }

        #endregion

        #region Public Methods

        public void MapDataSourceProperties(JobReportEnsDeclarationReportData data)
        {
            this.LocalReferenceNumber = data.LocalReferenceNumber;
            // Type is a fixed label and is never read from data.
            this.Type = "Entry Summary Declaration";
            this.Status = data.Status;
            this.MovementReferenceNumber = data.MovementReferenceNumber;
            this.ArrivalCustomsOffice = data.ArrivalCustomsOffice;
            // A null arrival time gives an empty string. Otherwise it prints as day/month/year and
            // 24-hour hours:minutes.
            this.ArrivalDateTime = data.ArrivalDateTime != null ? ((System.DateTime)data.ArrivalDateTime).ToString("dd/MM/yyyy HH:mm") : string.Empty;
        }

        #endregion
    }
}
