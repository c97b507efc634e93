namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
    using global::ProtoBuf;
    /// <summary>
    /// AgentInventoryListItemDto.
    /// </summary>
    [ProtoContract]
    [DataContract]
    public class AgentInventoryListItemDto : IRecordIdentifier
    {
        #region Public Properties

        /// <summary>
        /// Gets the primary key of Entity
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return this.AgentInventoryID;
            }
        }

        /// <summary>
        /// Gets or sets the Agent Inventory ID for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public Guid AgentInventoryID { get; set; }

        /// <summary>
        /// Gets or sets the Parent Waybill Identifier for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(2)]
        public Guid? ParentAirWaybillId { get; set; }

        /// <summary>
        /// Gets or sets the Nominated Agent ID for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(3)]
        public Guid NominatedAgentID { get; set; }

        /// <summary>
        /// Gets or sets the AGENT CODE for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(4)]
        public string AgentCode { get; set; }

        /// <summary>
        /// Gets or sets the Agent Name for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public string AgentName { get; set; }

        /// <summary>
        /// Gets or sets the Agent AirWayBill Prefix for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(6)]
        public string AirWaybillPrefix { get; set; }

        /// <summary>
        /// Gets or sets the AirWay Bill Master for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(7)]
        public string AirWaybillMaster { get; set; }

        /// <summary>
        /// Gets or sets the AirWay Bill House for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(8)]
        public string AirWaybillHouse { get; set; }

        /// <summary>
        /// Gets or sets the AirWay Bill Split Reference for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(9)]
        public string AirWaybillSplitReference { get; set; }

        /// <summary>
        /// Gets or sets the Origin Location ID for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid? OriginLocationID { get; set; }

        /// <summary>
        /// Gets or sets the Origin Port for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(11)]
        public string OriginPort { get; set; }

        /// <summary>
        /// Gets or sets the Origin Port Name for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(12)]
        public string OriginPortName { get; set; }

        /// <summary>
        /// Gets or sets the Destination Location ID for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(13)]
        public Guid? DestinationLocationID { get; set; }

        /// <summary>
        /// Gets or sets the Destination Port for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(14)]
        public string DestinationPort { get; set; }

        /// <summary>
        /// Gets or sets the Destination Port Name for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public string DestinationPortName { get; set; }

        /// <summary>
        /// Gets or sets the Shed ID for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(16)]
        public Guid? ShedID { get; set; }

        /// <summary>
        /// Gets or sets the Shed Code for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(17)]
        public string ShedCode { get; set; }

        /// <summary>
        /// Gets or sets the Shed Location for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(18)]
        public string ShedLocation { get; set; }

        /// <summary>
        /// Gets or sets the Carrier ID for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(19)]
        public Guid? CarrierID { get; set; }

        /// <summary>
        /// Gets or sets the AirCarrier Code for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string AirCarrierCode { get; set; }

        /// <summary>
        /// Gets or sets the CarrierName for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(21)]
        public string CarrierName { get; set; }

        /// <summary>
        /// Gets or sets the FLIGHT NUMBER for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(22)]
        public string FlightNumber { get; set; }

        /// <summary>
        /// Gets or sets the Flight Date for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(23)]
        public DateTime? FlightDate { get; set; }

        /// <summary>
        /// Gets or sets the NUMBER of packages OF SKUS IN BOND for the MANIFEST line.
        /// </summary>
        [DataMember]
        [ProtoMember(24)]
        public int? PiecesExpected { get; set; }

        /// <summary>
        /// Gets or sets the Count of the Package Manifested in Agent Inventory Package Lines.
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public int PiecesReceived { get; set; }

        /// <summary>
        /// Gets or sets the PiecesRecieved for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(26)]
        public int PiecesRecieved { get; set; }

        /// <summary>
        /// Gets or sets the Gross weight of the package for the MANIFEST line.
        /// </summary>
        [DataMember]
        [ProtoMember(27)]
        public decimal? GrossWeight { get; set; }

        /// <summary>
        /// Gets or sets the DESCRIPTION OF GOODS for the current Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(28)]
        public string GoodsDescription { get; set; }

        /// <summary>
        /// Gets or sets the SdcCodeID for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(29)]
        public Guid? SdcCodeID { get; set; }

        /// <summary>
        /// Gets or sets the SdcCode for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string SdcCode { get; set; }

        /// <summary>
        /// Gets or sets the Status1Set for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(31)]
        public DateTime? Status1Set { get; set; }

        /// <summary>
        /// Gets or sets the Status2Set for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(32)]
        public bool? Status2Set { get; set; }

        /// <summary>
        /// Gets or sets the CcsCreationTime for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(33)]
        public DateTime? CcsCreationTime { get; set; }

        /// <summary>
        /// Gets or sets the INVENTORY STATUS 
        /// </summary>
        [DataMember]
        [ProtoMember(34)]
        public string InventoryStatus { get; set; }

        /// <summary>
        /// Gets or sets the CustomsStatusCode for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(35)]
        public string CustomsStatusCode { get; set; }

        /// <summary>
        /// Gets or sets the CustomsSummaryText for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(36)]
        public string CustomsSummaryText { get; set; }

        /// <summary>
        /// Gets or sets the CustomsSummaryTime for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(37)]
        public DateTime? CustomsSummaryTime { get; set; }

        /// <summary>
        /// Gets or sets the AgentReference for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(38)]
        public string AgentReference { get; set; }

        /// <summary>
        /// Gets or sets the StatusTime for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(39)]
        public DateTime? StatusTime { get; set; }

        /// <summary>
        /// Gets or sets the IsPreArrival for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public bool? IsPreArrival { get; set; }

        /// <summary>
        /// Gets or sets the IsAgentPrearrival for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(41)]
        public bool IsAgentPrearrival { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(42)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the Modified On for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(43)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the IsDeleted for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(44)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the Customs status ID.
        /// </summary>
        [DataMember]
        [ProtoMember(45)]
        public Guid? CustomsStatusID { get; set; }

        /// <summary>
        /// Gets or sets the Inventory status ID.
        /// </summary>
        [DataMember]
        [ProtoMember(46)]
        public Guid? InventoryStatusID { get; set; }

        /// <summary>
        /// Gets or sets the Job Reference.
        /// </summary>
        [DataMember]
        [ProtoMember(47)]
        public string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the Job Header ID.
        /// </summary>
        [DataMember]
        [ProtoMember(48)]
        public Guid? JobHeaderID { get; set; }

        /// <summary>
        /// Gets or sets the Finalised.
        /// </summary>
        [DataMember]
        [ProtoMember(49)]
        public DateTime? Finalised { get; set; }

        /// <summary>
        /// Gets or sets the Number Of Housebills that a MAWB currently has.  If a housebill has more than one
        /// split, or has a parent, then this will not count the number of splits or parent splits.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public int? NumberOfChildren { get; set; }

        /// <summary>
        /// Gets or sets the PortOfArrival for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(51)]
        public string PortOfArrival { get; set; }

        /// <summary>
        /// Gets or sets the Job Type ID.
        /// </summary>
        [DataMember]
        [ProtoMember(52)]
        public Guid? JobTypeID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is a master or not.
        /// </summary>
        [DataMember]
        [ProtoMember(53)]
        public bool? IsMaster { get; set; }

        /// <summary>
        /// Gets or sets the Community Handling codes for the given Agent Inventory. codes are comma separated.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string CommunityHandlingCodes { get; set; }

        /// <summary>
        /// Gets or sets the TemporaryStorageEndDate for the given Agent Inventory.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public DateTime? TemporaryStorageEndDate { get; set; }

        /// <summary>
        /// Gets or sets the External Reference for Zonal TSA
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public string ExternalReference { get; set; }

        #endregion
    }
}
