/*
 * Flat, bindable row model for one job in the job list grid. It holds the job's ids, party names,
 * origin and destination, shipment, customs, air waybill and audit fields as plain settable
 * properties. It implements IJobListItem and IRecordIdentifier so it can serve as the grid's row
 * type and be identified by its job header id. The presenter reads JobHeaderID from a selected row
 * to fetch the full job entity. Apart from three computed read-only properties it carries no
 * logic.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.Job.JobMainPage
{
    public class JobListViewObject : IJobListItem, IRecordIdentifier
    {
        /// <summary>
        /// Derived rather than stored, so the record key always equals JobHeaderID and changes
        /// whenever that property is set. A row whose id was never set reports Guid.Empty.
        /// </summary>
        public Guid PrimaryKey { get { return JobHeaderID; } }
        public Guid JobHeaderID { get; set; }
        public Guid JobTypeID { get; set; }
        public string JobTypeDescription { get; set; }
        public Guid CustomerAccountID { get; set; }
        public String CustomerName { get; set; }

        /// <summary>
        /// Nullable ids here and below are links a job may lack, unlike the non-nullable job type
        /// and customer ids above, which default to Guid.Empty when unset.
        /// </summary>
        public Guid? ConsignorAccountID { get; set; }
        public String ConsignorName { get; set; }

        public Guid? ConsigneeAccountID { get; set; }
        public String ConsigneeName { get; set; }

        public Guid? OriginUnLocationID { get; set; }
        public String OriginCode { get; set; }
        public String OriginIataPortCode { get; set; }
        public String OriginName { get; set; }

        public Guid? DestinationUnLocationID { get; set; }
        public String DestinationCode { get; set; }
        public String DestinationIataPortCode { get; set; }
        public String DestinationName { get; set; }

        public String JobReference { get; set; }
        public Int32? Packages { get; set; }
        public Double? GrossWeight { get; set; }
        public String GoodsDescription { get; set; }

        public String UniqueConsignmentReference { get; set; }

        public Guid? CommunityTransitID { get; set; }
        public String CommunityTransitCode { get; set; }
        public String CommunityTransitDescription { get; set; }

        public Guid? ShipmentID { get; set; }
        public String ShipmentFlightNumber { get; set; }
        public DateTime? ShipmentDate { get; set; }
        public String ShipmentMaster { get; set; }
        public String ShipmentHouse { get; set; }
        public String ShipmentMasterUcr { get; set; }
        public String ShipmentVoyage { get; set; }
        public String ShipmentReference { get; set; }
        public Guid? ShipmentAirCarrierID { get; set; }
        public String ShipmentAirCarrierCode { get; set; }
        public Guid? OceanCarrierID { get; set; }
        public String ShipmentOceanCarrierCode { get; set; }
        public String ShipmentOceanCarrierName { get; set; }

        public String OfflineEntryUcr { get; set; }
        public String OfflineEntryUcrPartNumber { get; set; }

        public Guid? AgentInventoryID { get; set; }
        public String DeclarationUcr { get; set; }
        public String DeclartionUcrPartNumber { get; set; }
        public Guid? AgentInventoryAirCarrier { get; set; }
        public String AgentInventoryAirCarrierCode { get; set; }
        public String AgentInventoryFlightNumber { get; set; }
        public DateTime? AgentInventoryFlightDate { get; set; }

        public String AirWaybillPrefix { get; set; }
        public String AirWaybillMaster { get; set; }
        public String AirWaybillHouse { get; set; }
        public String AirWaybillSplitReference { get; set; }

        public DateTime? Finalised { get; set; }
        public Boolean IsDeleted { get; set; }

        // Auditing
        public DateTime ModifiedOn { get; set; }
        public DateTime CreatedOn { get; set; }
        public String CreatedBy { get; set; }
        public String ModifiedBy { get; set; }
        
        /// <summary>
        /// Exposes the row object itself as a readable property value.
        /// </summary>
        public JobListViewObject Self { get { return this; } }

        public String JobReferenceCode { get; set;}

        /// <summary>
        /// Key to use for EntityBuilder.
        /// </summary>
        public String BuilderKey { get; set; }

        /// <summary>
        /// True if this is an import job.
        /// </summary>
        public Boolean IsImport { get; set; }

        /// <summary>
        /// True if this is an export job.
        /// </summary>
        public Boolean IsExport { get; set; }

        public string CustomsAuthorisationReference { get; set; }

        public string Containers { get; set; }

        /// <summary>
        /// Display form of CustomsAuthorisationReference. Null or empty yields an empty string
        /// rather than null. Otherwise ToUpper returns the text upper-cased with the current
        /// culture, so "gb12ab" shows as "GB12AB". It has no setter and always follows the stored
        /// value.
        /// </summary>
        public string CustomsAuthorisationReferenceDisplay
        {
            get
            {
                return !string.IsNullOrEmpty(CustomsAuthorisationReference)
                    ? CustomsAuthorisationReference.ToUpper() : string.Empty;
            }
        }
    }
}
