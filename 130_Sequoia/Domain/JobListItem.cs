/*
 * Carries one job row for the IJobListItem contract, flattening customer, consignor, consignee,
 * locations, shipment and agent inventory details into one object of settable properties. Among
 * the links only JobTypeID and CustomerAccountID are non-nullable Guids; the others are nullable,
 * so a job can be listed without a consignor, consignee, shipment or agent inventory.
 */
namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    using System;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    public class JobListItem : IJobListItem
    {
        /// <summary>
        /// Computed on each read from JobHeaderID, with no storage of its own, so the key always
        /// matches that property.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return this.JobHeaderID;
            }
        }

        public Guid JobHeaderID { get; set; }

        public Guid JobTypeID { get; set; }

        public string JobTypeDescription { get; set; }

        public Guid CustomerAccountID { get; set; }

        public string CustomerName { get; set; }

        public Guid? ConsignorAccountID { get; set; }

        public string ConsignorName { get; set; }

        public Guid? ConsigneeAccountID { get; set; }

        public string ConsigneeName { get; set; }

        /// <summary>
        /// Each location has an ID plus three display strings (code, IATA port code, name); these
        /// are plain setters and nothing refreshes the strings when the ID changes.
        /// </summary>
        public Guid? OriginUnLocationID { get; set; }

        public string OriginCode { get; set; }

        public string OriginIataPortCode { get; set; }

        public string OriginName { get; set; }

        public Guid? DestinationUnLocationID { get; set; }

        public string DestinationCode { get; set; }

        public string DestinationIataPortCode { get; set; }

        public string DestinationName { get; set; }

        public string JobReference { get; set; }

        public int? Packages { get; set; }

        /// <summary>
        /// A nullable double here, while ErtsInventoryListItem.GrossWeight is a nullable decimal,
        /// so copying between them needs an explicit conversion.
        /// </summary>
        public double? GrossWeight { get; set; }

        public string GoodsDescription { get; set; }

        public string UniqueConsignmentReference { get; set; }

        public Guid? CommunityTransitID { get; set; }

        public string CommunityTransitCode { get; set; }

        public string CommunityTransitDescription { get; set; }

        public Guid? ShipmentID { get; set; }

        public string ShipmentFlightNumber { get; set; }

        public DateTime? ShipmentDate { get; set; }

        public string ShipmentMaster { get; set; }

        public string ShipmentHouse { get; set; }

        public string ShipmentMasterUcr { get; set; }

        public string ShipmentVoyage { get; set; }

        public string ShipmentReference { get; set; }

        public Guid? ShipmentAirCarrierID { get; set; }

        public string ShipmentAirCarrierCode { get; set; }

        public Guid? OceanCarrierID { get; set; }

        public string ShipmentOceanCarrierCode { get; set; }

        public string ShipmentOceanCarrierName { get; set; }

        public string OfflineEntryUcr { get; set; }

        public string OfflineEntryUcrPartNumber { get; set; }

        public Guid? AgentInventoryID { get; set; }

        public string DeclarationUcr { get; set; }

        public string DeclartionUcrPartNumber { get; set; }

        /// <summary>
        /// Holds a Guid, not a code; the matching code is kept separately in
        /// AgentInventoryAirCarrierCode and is not derived from it.
        /// </summary>
        public Guid? AgentInventoryAirCarrier { get; set; }

        public string AgentInventoryAirCarrierCode { get; set; }

        public string AgentInventoryFlightNumber { get; set; }

        public DateTime? AgentInventoryFlightDate { get; set; }

        public string AirWaybillPrefix { get; set; }

        public string AirWaybillMaster { get; set; }

        public string AirWaybillHouse { get; set; }

        public string AirWaybillSplitReference { get; set; }

        public DateTime? Finalised { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Non-nullable, so every job row has a ModifiedOn value, DateTime.MinValue if never
        /// assigned.
        /// </summary>
        public DateTime ModifiedOn { get; set; }

        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public string ModifiedBy { get; set; }

        public string JobReferenceCode { get; set; }

        public string BuilderKey { get; set; }

        /// <summary>
        /// IsImport and IsExport are independent flags; nothing stops both being true or both
        /// false.
        /// </summary>
        public bool IsImport { get; set; }

        public bool IsExport { get; set; }

        public string CustomsAuthorisationReference { get; set; }

        public string Containers { get; set; }
    }
}
