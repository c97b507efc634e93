namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
    using global::ProtoBuf;

    /// <summary>
    /// JobListItemDto.
    /// </summary>
    [ProtoContract]
    [DataContract]
    public class JobListItemDto : IRecordIdentifier
    {
        #region Public Properties

        /// <summary>
        /// Gets the primary key of Entity
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return this.JobHeaderID;
            }
        }

        /// <summary>
        /// Gets or sets the JobHeaderID.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public Guid JobHeaderID { get; set; }

        /// <summary>
        /// Gets or sets the JobTypeID.
        /// </summary>
        [DataMember]
        [ProtoMember(2)]
        public Guid JobTypeID { get; set; }

        /// <summary>
        /// Gets or sets the Job Type Description.
        /// </summary>
        [DataMember]
        [ProtoMember(3)]
        public string JobTypeDescription { get; set; }

        /// <summary>
        /// Gets or sets the Customer Account ID.
        /// </summary>
        [DataMember]
        [ProtoMember(4)]
        public Guid CustomerAccountID { get; set; }

        /// <summary>
        /// Gets or sets the Customer Name.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public string CustomerName { get; set; }

        /// <summary>
        /// Gets or sets the Consignor Account ID.
        /// </summary>
        [DataMember]
        [ProtoMember(6)]
        public Guid? ConsignorAccountID { get; set; }

        /// <summary>
        /// Gets or sets the Consignor Name.
        /// </summary>
        [DataMember]
        [ProtoMember(7)]
        public string ConsignorName { get; set; }

        /// <summary>
        /// Gets or sets the Consignee Account ID.
        /// </summary>
        [DataMember]
        [ProtoMember(8)]
        public Guid? ConsigneeAccountID { get; set; }

        /// <summary>
        /// Gets or sets the Consignee Name.
        /// </summary>
        [DataMember]
        [ProtoMember(9)]
        public string ConsigneeName { get; set; }

        /// <summary>
        /// Gets or sets the Origin UnLocationID.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid? OriginUnLocationID { get; set; }

        /// <summary>
        /// Gets or sets the Origin Code.
        /// </summary>
        [DataMember]
        [ProtoMember(11)]
        public string OriginCode { get; set; }

        /// <summary>
        /// Gets or sets the Origin IataPortCode.
        /// </summary>
        [DataMember]
        [ProtoMember(12)]
        public string OriginIataPortCode { get; set; }

        /// <summary>
        /// Gets or sets the Origin Name.
        /// </summary>
        [DataMember]
        [ProtoMember(13)]
        public string OriginName { get; set; }

        /// <summary>
        /// Gets or sets the Destination UnLocationID.
        /// </summary>
        [DataMember]
        [ProtoMember(14)]
        public Guid? DestinationUnLocationID { get; set; }

        /// <summary>
        /// Gets or sets the Destination Code.
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public string DestinationCode { get; set; }

        /// <summary>
        /// Gets or sets the Destination IataPortCode.
        /// </summary>
        [DataMember]
        [ProtoMember(16)]
        public string DestinationIataPortCode { get; set; }

        /// <summary>
        /// Gets or sets the Destination Name.
        /// </summary>
        [DataMember]
        [ProtoMember(17)]
        public string DestinationName { get; set; }

        /// <summary>
        /// Gets or sets the JobReference.
        /// </summary>
        [DataMember]
        [ProtoMember(18)]
        public string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the Packages.
        /// </summary>
        [DataMember]
        [ProtoMember(19)]
        public int? Packages { get; set; }

        /// <summary>
        /// Gets or sets the GrossWeight.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public double? GrossWeight { get; set; }

        /// <summary>
        /// Gets or sets the GoodsDescription.
        /// </summary>
        [DataMember]
        [ProtoMember(21)]
        public string GoodsDescription { get; set; }

        /// <summary>
        /// Gets or sets the UniqueConsignmentReference.
        /// </summary>
        [DataMember]
        [ProtoMember(22)]
        public string UniqueConsignmentReference { get; set; }

        /// <summary>
        /// Gets or sets the Community TransitID.
        /// </summary>
        [DataMember]
        [ProtoMember(23)]
        public Guid? CommunityTransitID { get; set; }

        /// <summary>
        /// Gets or sets the CommunityTransitCode.
        /// </summary>
        [DataMember]
        [ProtoMember(24)]
        public string CommunityTransitCode { get; set; }

        /// <summary>
        /// Gets or sets the CommunityTransitDescription.
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public string CommunityTransitDescription { get; set; }

        /// <summary>
        /// Gets or sets the ShipmentID.
        /// </summary>
        [DataMember]
        [ProtoMember(26)]
        public Guid? ShipmentID { get; set; }

        /// <summary>
        /// Gets or sets the ShipmentFlightNumber.
        /// </summary>
        [DataMember]
        [ProtoMember(27)]
        public string ShipmentFlightNumber { get; set; }

        /// <summary>
        /// Gets or sets the ShipmentDate.
        /// </summary>
        [DataMember]
        [ProtoMember(28)]
        public DateTime? ShipmentDate { get; set; }

        /// <summary>
        /// Gets or sets the ShipmentMaster.
        /// </summary>
        [DataMember]
        [ProtoMember(29)]
        public string ShipmentMaster { get; set; }

        /// <summary>
        /// Gets or sets the ShipmentHouse.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string ShipmentHouse { get; set; }

        /// <summary>
        /// Gets or sets the ShipmentMasterUcr.
        /// </summary>
        [DataMember]
        [ProtoMember(31)]
        public string ShipmentMasterUcr { get; set; }

        /// <summary>
        /// Gets or sets the ShipmentVoyage.
        /// </summary>
        [DataMember]
        [ProtoMember(32)]
        public string ShipmentVoyage { get; set; }

        /// <summary>
        /// Gets or sets the ShipmentReference.
        /// </summary>
        [DataMember]
        [ProtoMember(33)]
        public string ShipmentReference { get; set; }

        /// <summary>
        /// Gets or sets the ShipmentAirCarrierID.
        /// </summary>
        [DataMember]
        [ProtoMember(34)]
        public Guid? ShipmentAirCarrierID { get; set; }

        /// <summary>
        /// Gets or sets the ShipmentAirCarrierCode.
        /// </summary>
        [DataMember]
        [ProtoMember(35)]
        public string ShipmentAirCarrierCode { get; set; }

        /// <summary>
        /// Gets or sets the OceanCarrierID.
        /// </summary>
        [DataMember]
        [ProtoMember(36)]
        public Guid? OceanCarrierID { get; set; }

        /// <summary>
        /// Gets or sets the ShipmentOceanCarrierCode.
        /// </summary>
        [DataMember]
        [ProtoMember(37)]
        public string ShipmentOceanCarrierCode { get; set; }

        /// <summary>
        /// Gets or sets the ShipmentOceanCarrierName.
        /// </summary>
        [DataMember]
        [ProtoMember(38)]
        public string ShipmentOceanCarrierName { get; set; }

        /// <summary>
        /// Gets or sets the OfflineEntryUcr.
        /// </summary>
        [DataMember]
        [ProtoMember(39)]
        public string OfflineEntryUcr { get; set; }

        /// <summary>
        /// Gets or sets the OfflineEntryUcrPartNumber.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string OfflineEntryUcrPartNumber { get; set; }

        /// <summary>
        /// Gets or sets the AgentInventoryID.
        /// </summary>
        [DataMember]
        [ProtoMember(41)]
        public Guid? AgentInventoryID { get; set; }

        /// <summary>
        /// Gets or sets the DeclarationUcr.
        /// </summary>
        [DataMember]
        [ProtoMember(42)]
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// Gets or sets the DeclartionUcrPartNumber.
        /// </summary>
        [DataMember]
        [ProtoMember(43)]
        public string DeclartionUcrPartNumber { get; set; }

        /// <summary>
        /// Gets or sets the AgentInventoryAirCarrier.
        /// </summary>
        [DataMember]
        [ProtoMember(44)]
        public Guid? AgentInventoryAirCarrier { get; set; }

        /// <summary>
        /// Gets or sets the AgentInventoryAirCarrierCode.
        /// </summary>
        [DataMember]
        [ProtoMember(45)]
        public string AgentInventoryAirCarrierCode { get; set; }

        /// <summary>
        /// Gets or sets the AgentInventoryFlightNumber.
        /// </summary>
        [DataMember]
        [ProtoMember(46)]
        public string AgentInventoryFlightNumber { get; set; }

        /// <summary>
        /// Gets or sets the AgentInventoryFlightDate.
        /// </summary>
        [DataMember]
        [ProtoMember(47)]
        public DateTime? AgentInventoryFlightDate { get; set; }

        /// <summary>
        /// Gets or sets the AirWaybillPrefix.
        /// </summary>
        [DataMember]
        [ProtoMember(48)]
        public string AirWaybillPrefix { get; set; }

        /// <summary>
        /// Gets or sets the AirWaybillMaster.
        /// </summary>
        [DataMember]
        [ProtoMember(49)]
        public string AirWaybillMaster { get; set; }

        /// <summary>
        /// Gets or sets the AirWaybillHouse.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string AirWaybillHouse { get; set; }

        /// <summary>
        /// Gets or sets the AirWaybillSplitReference.
        /// </summary>
        [DataMember]
        [ProtoMember(51)]
        public string AirWaybillSplitReference { get; set; }

        /// <summary>
        /// Gets or sets the Finalised.
        /// </summary>
        [DataMember]
        [ProtoMember(52)]
        public DateTime? Finalised { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsDeleted.
        /// </summary>
        [DataMember]
        [ProtoMember(53)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets ModifiedOn.
        /// </summary>
        [DataMember]
        [ProtoMember(54)]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets CreatedOn.
        /// </summary>
        [DataMember]
        [ProtoMember(55)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the CreatedBy.
        /// </summary>
        [DataMember]
        [ProtoMember(56)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedBy.
        /// </summary>
        [DataMember]
        [ProtoMember(57)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the JobReferenceCode.
        /// </summary>
        [DataMember]
        [ProtoMember(58)]
        public string JobReferenceCode { get; set; }

        /// <summary>
        /// Gets or sets the BuilderKey.
        /// </summary>
        [DataMember]
        [ProtoMember(59)]
        public string BuilderKey { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsImport.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public bool IsImport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsExport.
        /// </summary>
        [DataMember]
        [ProtoMember(61)]
        public bool IsExport { get; set; }

        /// <summary>
        /// Gets or sets the CustomsAuthorisationReference.
        /// </summary>
        [DataMember]
        [ProtoMember(62)]
        public string CustomsAuthorisationReference { get; set; }

        /// <summary>
        /// Gets or sets the Containers.
        /// </summary>
        [DataMember]
        [ProtoMember(63)]
        public string Containers { get; set; }

        #endregion
    }
}
