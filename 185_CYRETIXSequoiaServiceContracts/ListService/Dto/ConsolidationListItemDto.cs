namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
    using global::ProtoBuf;

    /// <summary>
    /// Consolidation List Item.
    /// </summary>
    [ProtoContract]
    [DataContract]
    public class ConsolidationListItemDto : IRecordIdentifier
    {
        #region Public Properties

        /// <summary>
        /// Gets the primary key of Entity
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return this.ConsolidationId;
            }
        }

        /// <summary>
        /// Gets or sets the ConsolidationId.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public Guid ConsolidationId { get; set; }

        /// <summary>
        /// Gets or sets the AirCarrierID.
        /// </summary>
        [DataMember]
        [ProtoMember(2)]
        public Guid? AirCarrierID { get; set; }

        /// <summary>
        /// Gets or sets the ConsolidationTypeID.
        /// </summary>
        [DataMember]
        [ProtoMember(3)]
        public Guid? ConsolidationTypeID { get; set; }

        /// <summary>
        /// Gets or sets the ConsolidationType.
        /// </summary>
        [DataMember]
        [ProtoMember(4)]
        public string ConsolidationType { get; set; }

        /// <summary>
        /// Gets or sets the CategoryDescription.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public string CategoryDescription { get; set; }

        /// <summary>
        /// Gets or sets the InternalReference.
        /// </summary>
        [DataMember]
        [ProtoMember(6)]
        public string InternalReference { get; set; }

        /// <summary>
        /// Gets or sets the Master Document.
        /// </summary>
        [DataMember]
        [ProtoMember(7)]
        public string MasterDocument { get; set; }

        /// <summary>
        /// Gets or sets the House Document.
        /// </summary>
        [DataMember]
        [ProtoMember(8)]
        public string HouseDocument { get; set; }

        /// <summary>
        /// Gets or sets the Air Carrier Code.
        /// </summary>
        [DataMember]
        [ProtoMember(9)]
        public string AirCarrierCode { get; set; }

        /// <summary>
        /// Gets or sets the Air Carrier Name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string AirCarrierName { get; set; }

        /// <summary>
        /// Gets or sets the TransportIdentity.
        /// </summary>
        [DataMember]
        [ProtoMember(11)]
        public string TransportIdentity { get; set; }

        /// <summary>
        /// Gets or sets the Vessel.
        /// </summary>
        [DataMember]
        [ProtoMember(12)]
        public string Vessel { get; set; }

        /// <summary>
        /// Gets or sets the DepartureDate.
        /// </summary>
        [DataMember]
        [ProtoMember(14)]
        public DateTime? DepartureDate { get; set; }

        /// <summary>
        /// Gets or sets the Origin Unloco International Port Code.
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public string OriginUnLocationIataPortCode { get; set; }

        /// <summary>
        /// Gets or sets the Origin Unloco Name.
        /// </summary>
        [DataMember]
        [ProtoMember(16)]
        public string OriginUnLocationName { get; set; }

        /// <summary>
        /// Gets or sets the Origin Unloco Code.
        /// </summary>
        [DataMember]
        [ProtoMember(17)]
        public string OriginUnLocationCode { get; set; }

        /// <summary>
        /// Gets or sets the Destination Unloco International Port Code.
        /// </summary>
        [DataMember]
        [ProtoMember(18)]
        public string DestinationUnLocationIataPortCode { get; set; }

        /// <summary>
        /// Gets or sets the Destination Unloco Name.
        /// </summary>
        [DataMember]
        [ProtoMember(19)]
        public string DestinationUnLocationName { get; set; }

        /// <summary>
        /// Gets or sets the Destination Unloco Code.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string DestinationUnLocationCode { get; set; }

        /// <summary>
        /// Gets or sets the CloseOutDateTime.
        /// </summary>
        [DataMember]
        [ProtoMember(21)]
        public DateTime? CloseOutDateTime { get; set; }

        /// <summary>
        /// Gets or sets the ConsolidationStateDescription.
        /// </summary>
        [DataMember]
        [ProtoMember(22)]
        public string ConsolidationStateDescription { get; set; }

        /// <summary>
        /// Gets or sets the ConsolidationReference.
        /// </summary>
        [DataMember]
        [ProtoMember(23)]
        public string ConsolidationReference { get; set; }

        /// <summary>
        /// Gets or sets the ConsignorName.
        /// </summary>
        [DataMember]
        [ProtoMember(24)]
        public string ConsignorName { get; set; }

        /// <summary>
        /// Gets or sets the ConsigneeName.
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public string ConsigneeName { get; set; }

        /// <summary>
        /// Gets or sets the MaximumGrossWeight.
        /// </summary>
        [DataMember]
        [ProtoMember(26)]
        public double? MaximumGrossWeight { get; set; }

        /// <summary>
        /// Gets or sets the MasterUCr.
        /// </summary>
        [DataMember]
        [ProtoMember(27)]
        public string MasterUCr { get; set; }

        /// <summary>
        /// Gets or sets the MasterUcrCloseDateTime.
        /// </summary>
        [DataMember]
        [ProtoMember(28)]
        public DateTime? MasterUcrCloseDateTime { get; set; }

        /// <summary>
        /// Gets or sets the ConsolidationTypeDescription.
        /// </summary>
        [DataMember]
        [ProtoMember(29)]
        public string ConsolidationTypeDescription { get; set; }

        /// <summary>
        /// Gets or sets the OceanCarrierName.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string OceanCarrierName { get; set; }

        /// <summary>
        /// Gets or sets the ConsolidationStateID.
        /// </summary>
        [DataMember]
        [ProtoMember(31)]
        public Guid? ConsolidationStateID { get; set; }

        /// <summary>
        /// Gets or sets the ConsolidationStateDateTime.
        /// </summary>
        [DataMember]
        [ProtoMember(32)]
        public DateTime? ConsolidationStateDateTime { get; set; }

        /// <summary>
        /// Gets or sets the IsDeleted.
        /// </summary>
        [DataMember]
        [ProtoMember(33)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedOn.
        /// </summary>
        [DataMember]
        [ProtoMember(34)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the OriginUnLocationID.
        /// </summary>
        [DataMember]
        [ProtoMember(35)]
        public Guid? OriginUnLocationID { get; set; }

        /// <summary>
        /// Gets or sets the DestinationUnLocationId.
        /// </summary>
        [DataMember]
        [ProtoMember(36)]
        public Guid? DestinationUnLocationId { get; set; }

        #endregion
    }
}
