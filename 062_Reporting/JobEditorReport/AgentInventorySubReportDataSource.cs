/*
 * Turns one agent inventory record into display strings for a job report sub-report.
 * MapDataSourceProperties copies the text fields as they are. It formats the nullable time, piece
 * counts and weight, and uses an empty string for any that are null.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.JobEditorReport
{
    using CYRETIX.Sequoia.Common.Domain.Reports;

    public class AgentInventorySubReportDataSource
    {
        #region Public Properties

        public string InventoryReference { get; private set; }

        public string Origin { get; private set; }

        public string Destination { get; private set; }

        public string FlightDetails { get; private set; }

        public string CustomsDetails { get; private set; }

        public string Status1Time { get; private set; }

        public string GoodsDescription { get; private set; }

        public string NumberOfPiecesExpected { get; private set; }

        public string NumberOfPiecesReceived { get; private set; }

        public string SdcCode { get; private set; }

        public string GrossWeight { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Overwrites every property from data, so calling it again on the same instance replaces
        /// all earlier values. A null data argument throws on the first read.
        /// </summary>
        public void MapDataSourceProperties(JobReportAgentInventoryData data)
        {
            InventoryReference = data.InventoryConsignment;
            this.Origin = data.Origin;
            this.Destination = data.Destination;
            this.FlightDetails = data.Flight;
            this.CustomsDetails = data.Customs;
            // The time is written as day/month/four-digit year and then 24-hour hours:minutes.
            // Because no culture is passed, the '/' and ':' separators follow the current culture.
            // A null time gives a blank cell rather than a default date.
            this.Status1Time = data.Status1 != null ? ((System.DateTime)data.Status1).ToString("dd/MM/yyyy HH:mm"): string.Empty;
            this.GoodsDescription = data.Description;
            // The nullable count is cast only after the null check. A count of 0 still shows as
            // "0", and only null becomes blank.
            this.NumberOfPiecesExpected = data.NumberOfPiecesExpected != null ? ((int)data.NumberOfPiecesExpected).ToString() : string.Empty;
            this.NumberOfPiecesReceived = data.NumberOfPiecesReceived != null ? ((int)data.NumberOfPiecesReceived).ToString() : string.Empty;
            this.SdcCode = data.SdcCode;
            // Plain ToString keeps the scale the decimal already has, so 12.50 prints as "12.50"
            // and 12.5 prints as "12.5".
            this.GrossWeight = data.GrossWeight != null ? ((decimal)data.GrossWeight).ToString() : string.Empty;
        }

        #endregion
    }
}
