/*
 * Declares one job row over IRecordIdentifier. It gathers the job's type, customer, consignor and
 * consignee, origin and destination, goods, community transit, shipment and agent inventory
 * details into read-write properties. Each account or location is a Guid key next to its display
 * text.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's Job list, as the list service returns it.
    /// </summary>
    public interface IJobListItem : IRecordIdentifier
    {
        Guid JobHeaderID { get; set; }

        Guid JobTypeID { get; set; }

        string JobTypeDescription { get; set; }

        /// <summary>
        /// CustomerAccountID is a plain Guid, while the consignor and consignee keys are nullable,
        /// so the customer key is never null and reads Guid.Empty when unset.
        /// </summary>
        Guid CustomerAccountID { get; set; }

        string CustomerName { get; set; }

        Guid? ConsignorAccountID { get; set; }

        string ConsignorName { get; set; }

        Guid? ConsigneeAccountID { get; set; }

        string ConsigneeName { get; set; }

        Guid? OriginUnLocationID { get; set; }

        string OriginCode { get; set; }

        string OriginIataPortCode { get; set; }

        string OriginName { get; set; }

        Guid? DestinationUnLocationID { get; set; }

        string DestinationCode { get; set; }

        string DestinationIataPortCode { get; set; }

        string DestinationName { get; set; }

        string JobReference { get; set; }

        int? Packages { get; set; }

        /// <summary>
        /// GrossWeight is double? here, while the inventory rows use decimal? under the same name,
        /// so copying between them needs an explicit conversion.
        /// </summary>
        double? GrossWeight { get; set; }

        string GoodsDescription { get; set; }

        string UniqueConsignmentReference { get; set; }

        Guid? CommunityTransitID { get; set; }

        string CommunityTransitCode { get; set; }

        string CommunityTransitDescription { get; set; }

        Guid? ShipmentID { get; set; }

        string ShipmentFlightNumber { get; set; }

        DateTime? ShipmentDate { get; set; }

        string ShipmentMaster { get; set; }

        string ShipmentHouse { get; set; }

        string ShipmentMasterUcr { get; set; }

        string ShipmentVoyage { get; set; }

        string ShipmentReference { get; set; }

        Guid? ShipmentAirCarrierID { get; set; }

        string ShipmentAirCarrierCode { get; set; }

        Guid? OceanCarrierID { get; set; }

        string ShipmentOceanCarrierCode { get; set; }

        string ShipmentOceanCarrierName { get; set; }

        string OfflineEntryUcr { get; set; }

        string OfflineEntryUcrPartNumber { get; set; }

        /// <summary>
        /// Every agent inventory property from here down to AirWaybillSplitReference is nullable or
        /// a string, so a row can leave the whole block empty.
        /// </summary>
        Guid? AgentInventoryID { get; set; }

        string DeclarationUcr { get; set; }

        string DeclartionUcrPartNumber { get; set; }

        Guid? AgentInventoryAirCarrier { get; set; }

        string AgentInventoryAirCarrierCode { get; set; }

        string AgentInventoryFlightNumber { get; set; }

        DateTime? AgentInventoryFlightDate { get; set; }

        string AirWaybillPrefix { get; set; }

        string AirWaybillMaster { get; set; }

        string AirWaybillHouse { get; set; }

        string AirWaybillSplitReference { get; set; }

        DateTime? Finalised { get; set; }

        bool IsDeleted { get; set; }

        /// <summary>
        /// ModifiedOn is a plain DateTime here, unlike the nullable ModifiedOn on most other rows,
        /// so an unset value reads DateTime.MinValue rather than null.
        /// </summary>
        DateTime ModifiedOn { get; set; }

        DateTime CreatedOn { get; set; }

        string CreatedBy { get; set; }

        string ModifiedBy { get; set; }

        string JobReferenceCode { get; set; }

        string BuilderKey { get; set; }

        /// <summary>
        /// IsImport and IsExport are separate flags, so nothing here stops both, or neither, from
        /// being true.
        /// </summary>
        bool IsImport { get; set; }

        bool IsExport { get; set; }

        string CustomsAuthorisationReference { get; set; }

        string Containers { get; set; }
    }
}
