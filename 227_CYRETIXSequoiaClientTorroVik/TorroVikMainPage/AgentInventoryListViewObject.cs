/*
 * Holds one row of the agent inventory list and exposes the same values under several interfaces.
 * Many identifiers appear twice: one name ends in "ID" and stores the value, and the other ends in
 * "Id" and reads and writes that same property. Setting either spelling therefore changes both.
 * PrimaryKey, Id and AgentInventoryId all resolve to AgentInventoryID, which is the key
 * AgentInventoryCommandsHandler uses to fetch the full AgentInventory entity.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;

namespace CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage
{
    public class AgentInventoryListViewObject : IAgentInventoryListItem, IAgentInventorySummary, ISequoiaEntity
    {
        #region IAgentInventoryList members

        /// <summary>
        /// Read-only; to change it, assign AgentInventoryID, Id or AgentInventoryId.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return AgentInventoryID; }
        }

        /// <summary>
        /// Backing value for PrimaryKey, Id and AgentInventoryId.
        /// </summary>
        public Guid AgentInventoryID { get; set; }

        /// <summary>
        /// Has its own storage with no "ID" twin.
        /// </summary>
        public Guid? ParentAirWaybillId { get; set; }

        public Guid NominatedAgentID { get; set; }

        public string AgentCode { get; set; }

        public string AgentName { get; set; }

        public string AirWaybillPrefix { get; set; }

        public string AirWaybillMaster { get; set; }

        public string AirWaybillHouse { get; set; }

        public string AirWaybillSplitReference { get; set; }

        public Guid? OriginLocationID { get; set; }

        public string OriginPort { get; set; }

        public string OriginPortName { get; set; }

        public Guid? DestinationLocationID { get; set; }

        public string DestinationPort { get; set; }

        public string DestinationPortName { get; set; }

        public Guid? ShedID { get; set; }

        public string ShedCode { get; set; }

        public string ShedLocation { get; set; }
        
        public Guid? CarrierID { get; set; }

        public string AirCarrierCode { get; set; }

        public string CarrierName { get; set; }

        public string FlightNumber { get; set; }

        public DateTime? FlightDate { get; set; }

        public Int32? PiecesExpected { get; set; }

        public int PiecesReceived { get; set; }

        /// <summary>
        /// A separate value from PiecesReceived; setting one leaves the other unchanged.
        /// </summary>
        public int PiecesRecieved { get; set; }

        public Decimal? GrossWeight { get; set; }

        public string GoodsDescription { get; set; }

        public Guid? SdcCodeID { get; set; }

        public string SdcCode { get; set; }

        public DateTime? Status1Set { get; set; }

        public bool? Status2Set { get; set; }

        /// <summary>
        /// Gives "Yes" only when Status2Set is true. Both false and null give "No", so the
        /// displayed text cannot tell those two cases apart.
        /// </summary>
        public string Status2SetDisplayValue
        {
            get
            {
                if (Status2Set.HasValue)
                {
                    if (Status2Set.Value)
                    {
                        return "Yes";
                    }
                }
                return "No";
            }
        }

        public DateTime? CcsCreationTime { get; set; }

        public string InventoryStatus { get; set; }

        public string CustomsStatusCode { get; set; }

        public string CustomsSummaryText { get; set; }

        public DateTime? CustomsSummaryTime { get; set; }

        public string AgentReference { get; set; }


        public DateTime? StatusTime { get; set; }

        public bool? IsPreArrival { get; set; }

        /// <summary>
        /// Non-nullable and stored separately from IsPreArrival, so the two properties are not kept
        /// in step.
        /// </summary>
        public bool IsAgentPrearrival { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public bool IsDeleted { get; set; }

        public Guid? CustomsStatusID { get; set; }

        public Guid? InventoryStatusID { get; set; }

        public string JobReference { get; set; }

        public Guid? JobHeaderID { get; set; }

        public DateTime? Finalised { get; set; }

        public int? NumberOfChildren { get; set; }

        public string CommunityHandlingCodes { get; set; }

        public DateTime? TemporaryStorageEndDate { get; set; }

        public string PortOfArrival { get; set; }

        public Guid? JobTypeID { get; set; }

        public bool? IsMaster { get; set; }

        public string ExternalReference { get; set; }

        #endregion

        #region ISequoiaEntity and IAgentInventory summary

        /// <summary>
        /// Returns this same instance, not a copy.
        /// </summary>
        public AgentInventoryListViewObject Self
        {
            get { return this; }
        }

        /// <summary>
        /// Alias of AgentInventoryID; assigning Id also changes PrimaryKey.
        /// </summary>
        public Guid Id {
            get { return AgentInventoryID; }
            set { AgentInventoryID = value; }
        }

        /// <summary>
        /// Parent, ReceiptLocationId and ErtsInventoryId each have their own storage and no "ID"
        /// twin.
        /// </summary>
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Another alias of AgentInventoryID, so PrimaryKey, Id and AgentInventoryId always agree.
        /// </summary>
        public Guid AgentInventoryId {
            get { return AgentInventoryID; }
            set { AgentInventoryID = value; }
        }

        public Guid? ReceiptLocationId { get; set; }

        public Guid? ErtsInventoryId { get; set; }

        /// <summary>
        /// From here on, each "Id" property forwards to its "ID" counterpart. A value assigned
        /// through either name reads back the same through both.
        /// </summary>
        public Guid NominatedAgentId {
            get { return NominatedAgentID; }
            set { NominatedAgentID = value; }
        }

        public Guid? OriginLocationId
        {
            get { return OriginLocationID; }
            set { OriginLocationID = value; }
        }

        public Guid? DestinationLocationId
        {
            get { return DestinationLocationID; }
            set { DestinationLocationID = value; }
        }

        public Guid? ShedId
        {
            get { return ShedID; }
            set { ShedID = value; }
        }

        public Guid? JobHeaderId
        {
            get { return JobHeaderID; }
            set { JobHeaderID = value; }
        }

        public Guid? CustomsStatusId
        {
            get { return CustomsStatusID; }
            set { CustomsStatusID = value; }
        }

        public Guid? InventoryStatusId
        {
            get { return InventoryStatusID; }
            set { InventoryStatusID = value; }
        }

        public Guid? SdcCodeId
        {
            get { return SdcCodeID; }
            set { SdcCodeID = value; }
        }

        public Guid? CarrierId
        {
            get { return CarrierID; }
            set { CarrierID = value; }
        }

        public Guid? JobTypeId
        {
            get { return JobTypeID; }
            set { JobTypeID = value; }
        }

        #endregion
    }
}
