/*
 * Gathers all the data one job report shows: header values, three account blocks of the same
 * shape, and optional per-source sections, each either a single object or a list of rows. Unlike
 * the XML report types beside it, it carries no serialization attributes.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Enum;

    public class JobReportData
    {
        /// <summary>
        /// The constructor creates only ExternalReferences, so callers can add references to it at
        /// once. The other four lists and every single-object section stay null until they are
        /// assigned, and readers must check them for null.
        /// </summary>
        public JobReportData()
        {
            this.ExternalReferences = new List<JobReportExternalReferenceData>();
        }

        public Guid JobHeaderId { get; set; }

        public string JobReference { get; set; }

        public ReportJobType JobType { get; set; }

        public string CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public string Origin { get; set; }

        public string Destination { get; set; }

        public int? Packages { get; set; }

        public decimal? GrossWeight { get; set; }

        public string CtStatus { get; set; }

        public decimal? ChargeableWeight { get; set; }

        public string UniqueConsignmentReference { get; set; }

        public string GoodsDescription { get; set; }

        /// <summary>
        /// Customer, Consignor and Consignee share the JobReportAccountData type, and each is null
        /// until it is set.
        /// </summary>
        public JobReportAccountData Customer { get; set; }

        public JobReportAccountData Consignor { get; set; }

        public JobReportAccountData Consignee { get; set; }

        public List<JobReportExternalReferenceData> ExternalReferences { get; set; }

        public JobReportShipmentData ShipmentDataSource { get; set; }

        public List<JobReportDeclarationReportData> DeclarationsDataSource { get; set; }

        public JobReportAgentInventoryData AgentInventoryDataSource { get; set; }

        public List<JobReportDepData> DepDataSources { get; set; }

        public JobReportCustomsWarehouseData CustomsWarehouseDataSource { get; set; }

        public JobReportJobCostingData JobCostingDataSource { get; set; }

        public JobReportRemovalData RemovalDataSource { get; set; }

        public List<JobReportCdsDeclarationReportData> CdsDeclarationsDataSource { get; set; }

        public List<JobReportEnsDeclarationReportData> EnsDeclarationsDataSource { get; set; }
    }
}
