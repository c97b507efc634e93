/*
 * Holds the agent inventory section of a job report, which JobReportData references as
 * AgentInventoryDataSource. It has no serialization attributes.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    using System;

    public class JobReportAgentInventoryData
    {
        public string InventoryConsignment { get; set; }

        public string Origin { get; set; }

        public string Destination { get; set; }

        public string Flight { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Both piece counts and GrossWeight are nullable, so an unknown value stays absent instead
        /// of reading as zero.
        /// </summary>
        public int? NumberOfPiecesExpected { get; set; }

        public int? NumberOfPiecesReceived { get; set; }

        public decimal? GrossWeight { get; set; }

        public string Customs { get; set; }

        public string SdcCode { get; set; }

        public DateTime? Status1 { get; set; }
    }
}
