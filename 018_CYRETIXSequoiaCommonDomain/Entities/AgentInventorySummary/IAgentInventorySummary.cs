using System;
namespace CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary
{
    /// <summary>
    /// The IAgentInventorySummary interface
    /// </summary>
    public interface IAgentInventorySummary : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the unique identifier for the Agent Inventory entity
        /// </summary>
        Guid AgentInventoryId { get; set; }

        /// <summary>
        /// Gets or sets the ERTS unique identifier for the Agent Inventory
        /// </summary>
        Guid? ErtsInventoryId { get; set; }

        /// <summary>
        /// Gets or sets the nominated agent identifier.
        /// </summary>
        /// <remarks>This is the CRM agent account which is matched to the RCF</remarks>
        Guid NominatedAgentId { get; set; }

        /// <summary>
        /// Gets or sets the AWB prefix.
        /// </summary>
        string AirWaybillPrefix { get; set; }

        /// <summary>
        /// Gets or sets the AWB Master number
        /// </summary>
        string AirWaybillMaster { get; set; }

        /// <summary>
        /// Gets or sets the AWB House number
        /// </summary>
        string AirWaybillHouse { get; set; }

        /// <summary>
        /// Gets or sets the AWB Split reference.
        /// </summary>
        string AirWaybillSplitReference { get; set; }
        
        /// <summary>
        /// Gets or sets the origin location.
        /// </summary>
        Guid? OriginLocationId { get; set; }

        /// <summary>
        /// Gets or sets the destination location.
        /// </summary>
        Guid? DestinationLocationId { get; set; }

        /// <summary>
        /// Gets or sets the shed identifier.
        /// </summary>
        Guid? ShedId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is master AWB.
        /// </summary>
        bool? IsMaster { get; set; }

        /// <summary>
        /// Gets or sets the flight.
        /// </summary>
        string FlightNumber { get; set; }

        /// <summary>
        /// Gets or sets the flight date.
        /// </summary>
        DateTime? FlightDate { get; set; }

        /// <summary>
        /// Gets or sets the total pieces.
        /// </summary>
        int? PiecesExpected { get; set; }

        /// <summary>
        /// Gets or sets the received pieces.
        /// </summary>
        int PiecesReceived { get; set; }

        /// <summary>
        /// Gets or sets the total weight.
        /// </summary>
        decimal? GrossWeight { get; set; }

        /// <summary>
        /// Gets or sets the goods description.
        /// </summary>
        string GoodsDescription { get; set; }
        
        /// <summary>
        /// Gets or sets the status 1 set date.
        /// </summary>
        DateTime? Status1Set { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [status 2 set].
        /// </summary>
        bool? Status2Set { get; set; }

        /// <summary>
        /// Gets or sets the AWB creation time.
        /// </summary>
        DateTime? CcsCreationTime { get; set; }

        /// <summary>
        /// Gets or sets the customs summary text.
        /// </summary>
        string CustomsSummaryText { get; set; }

        /// <summary>
        /// Gets or sets the customs summary time.
        /// </summary>
        /// <value>The customs summary time.</value>
        DateTime? CustomsSummaryTime { get; set; }

        /// <summary>
        /// Gets or sets the agent reference.
        /// </summary>
        /// <value>The agent reference.</value>
        string AgentReference { get; set; }

        /// <summary>
        /// Gets or sets the inventory status date.
        /// </summary>
        DateTime? StatusTime { get; set; }
        
        /// <summary>
        /// Gets or sets if this is a pre-arrival inventory for the Ports AIT
        /// </summary>
        bool? IsPreArrival { get; set; }

        /// <summary>
        /// Gets or sets if this is a pre-arrival inventory for the Agents AIT
        /// </summary>
        bool IsAgentPrearrival { get; set; }
        
        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        /// <value>The created on.</value>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the modification date
        /// </summary>
        DateTime? ModifiedOn { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
        /// </value>
        /// <remarks>This is a soft delete in the CRM.</remarks>
        bool IsDeleted { get; set; }
        
        /// <summary>
        /// Gets or sets the customs status identifier.
        /// </summary>
        /// <value>The customs status identifier.</value>
        Guid? CustomsStatusId { get; set; }

        /// <summary>
        /// Gets or sets the inventory status identifier.
        /// </summary>
        /// <value>The inventory status identifier.</value>
        Guid? InventoryStatusId { get; set; }

        /// <summary>
        /// Gets or sets the sdc code identifier.
        /// </summary>
        /// <value>The sdc code identifier.</value>
        Guid? SdcCodeId { get; set; }

        /// <summary>
        /// Gets or sets the carrier identifier.
        /// </summary>
        /// <value>The carrier identifier.</value>
        Guid? CarrierId { get; set; }

        /// <summary>
        /// Gets or sets the finalised.
        /// </summary>
        /// <value>The finalised.</value>
        DateTime? Finalised { get; set; }
        
        /// <summary>
        /// Gets or sets the parent air waybill identifier.
        /// </summary>
        /// <value>
        /// The parent air waybill identifier.
        /// </value>
        /// <remarks>Used for linking Subaward Inventory to its master</remarks>
        Guid? ParentAirWaybillId { get; set; }
        
        /// <summary>
        /// Gets or sets the receipt location identifier.
        /// </summary>
        /// <value>
        /// The receipt location identifier.
        /// </value>
        Guid? ReceiptLocationId { get; set; }
        
        /// <summary>
        /// Gets or sets the agent code.
        /// </summary>
        /// <value>The agent code.</value>
        string AgentCode { get; set; }

        /// <summary>
        /// Gets or sets the agent name.
        /// </summary>
        /// <value>The agent name.</value>
        string AgentName { get; set; }

        /// <summary>
        /// Gets or sets the code of the shed.
        /// </summary>
        /// <value>The shed code.</value>
        string ShedCode { get; set; }

        /// <summary>
        /// Gets or sets the location of the shed.
        /// </summary>
        /// <value>The shed location.</value>
        string ShedLocation { get; set; }

        /// <summary>
        /// Gets or sets the 3 char IATA code for the departure port.
        /// </summary>
        string OriginPort { get; set; }

        /// <summary>
        /// Gets or sets the origin port name.
        /// </summary>
        string OriginPortName { get; set; }

        /// <summary>
        /// Gets or sets the 3 char IATA code for the destination port.
        /// </summary>
        string DestinationPort { get; set; }

        /// <summary>
        /// Gets or sets the destination port name.
        /// </summary>
        string DestinationPortName { get; set; }

        /// <summary>
        /// Gets or sets the port of arrival name if different from the shed location name.
        /// </summary>
        /// <value>The port of arrival.</value>
        string PortOfArrival { get; set; }

        /// <summary>
        /// Gets or sets the 2 char IATA code for the carrier.
        /// </summary>
        /// <value>The air carrier code.</value>
        string AirCarrierCode { get; set; }

        /// <summary>
        /// Gets or sets the carrier name.
        /// </summary>
        /// <value>The carrier name.</value>
        string CarrierName { get; set; }

        /// <summary>
        /// Gets or sets the sdc code.
        /// </summary>
        /// <value>The sdc code.</value>
        string SdcCode { get; set; }

        /// <summary>
        /// Gets or sets the inventory status.
        /// </summary>
        /// <value>The inventory status.</value>
        string InventoryStatus { get; set; }

        /// <summary>
        /// Gets or sets the JobHeader identifier.
        /// </summary>
        Guid? JobHeaderId { get; set; }

        /// <summary>
        /// Gets or sets the JobHeader JobReference.
        /// </summary>
        string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the customs status code.
        /// </summary>
        /// <value>The customs status code.</value>
        string CustomsStatusCode { get; set; }

        /// <summary>
        /// Gets or sets the number of children.
        /// </summary>
        /// <value>The number of children.</value>
        int? NumberOfChildren { get; set; }

        /// <summary>
        /// Gets or sets the job type
        /// </summary>
        Guid? JobTypeId { get; set; }
    }
}
