/*
 * Flat transfer record for one consolidation that both protobuf-net and the data-contract
 * serializer can write. protobuf-net keys each property by its numeric tag, while the
 * data-contract serializer keys it by property name. Tags run from 10 to 400 in steps of 10, one
 * per property, so changing a tag or renaming a property breaks reading by peers still on the old
 * contract. Related entities travel as nested lookup and account objects, while references, dates
 * and totals are plain values. Nullable value types let an unset date, weight or count travel as
 * absent rather than as a default.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto
{
    [ProtoContract]
    [DataContract]
    public class ConsolidationDto
    {
        [ProtoMember(10)]
        [DataMember]
        public Guid ConsolidationId { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public ConsolidationTypeLookupDto ConsolidationType { get; set; }

        [ProtoMember(30)]
        [DataMember]
        public ConsolidationCategoryLookupDto ConsolidationCategory { get; set; }

        [ProtoMember(40)]
        [DataMember]
        public ConsolidationStateLookupDto ConsolidationState { get; set; }

        /// <summary>
        /// AirCarrier and OceanCarrier sit side by side, and nothing in this class requires exactly
        /// one of them to be set.
        /// </summary>
        [ProtoMember(50)]
        [DataMember]
        public AirCarrierLookupDto AirCarrier { get; set; }

        [ProtoMember(60)]
        [DataMember]
        public OceanCarrierLookupDto OceanCarrier { get; set; }

        [ProtoMember(70)]
        [DataMember]
        public UnLocationLookupDto OriginUnLocation { get; set; }

        [ProtoMember(80)]
        [DataMember]
        public UnLocationLookupDto DestinationUnLocation { get; set; }

        [ProtoMember(90)]
        [DataMember]
        public AccountDto ConsignorAccount { get; set; }

        [ProtoMember(100)]
        [DataMember]
        public AccountDto ConsigneeAccount { get; set; }

        [ProtoMember(110)]
        [DataMember]
        public UnLocationLookupDto DeliveryDestinationUnLocation { get; set; }

        [ProtoMember(120)]
        [DataMember]
        public CountryLookupDto DeliveryTransportCountry { get; set; }

        [ProtoMember(130)]
        [DataMember]
        public TransportModeLookupDto DeliveryTransportMode { get; set; }

        [ProtoMember(140)]
        [DataMember]
        public ShedLookupDto DeliveryDestinationShed { get; set; }

        [ProtoMember(150)]
        [DataMember]
        public string ConsolidationReference { get; set; }

        [ProtoMember(160)]
        [DataMember]
        public string InternalReference { get; set; }

        [ProtoMember(170)]
        [DataMember]
        public string MasterDocument { get; set; }

        [ProtoMember(180)]
        [DataMember]
        public string HouseDocument { get; set; }

        [ProtoMember(190)]
        [DataMember]
        public string TransportIdentity { get; set; }

        [ProtoMember(200)]
        [DataMember]
        public DateTime? DepartureDate { get; set; }

        [ProtoMember(210)]
        [DataMember]
        public decimal? MaximumGrossWeight { get; set; }

        [ProtoMember(220)]
        [DataMember]
        public string Vessel { get; set; }

        [ProtoMember(230)]
        [DataMember]
        public DateTime? CloseOutDateTime { get; set; }

        [ProtoMember(240)]
        [DataMember]
        public string MasterUcr { get; set; }

        /// <summary>
        /// Unlike most dates here, this one is not nullable, so if it is never assigned it arrives
        /// as DateTime.MinValue rather than as absent.
        /// </summary>
        [ProtoMember(250)]
        [DataMember]
        public DateTime ConsolidationStateDateTime { get; set; }

        [ProtoMember(260)]
        [DataMember]
        public string Notes { get; set; }

        [ProtoMember(270)]
        [DataMember]
        public DateTime? MasterUcrCloseDateTime { get; set; }

        [ProtoMember(280)]
        [DataMember]
        public DateTime? DeliveryDestinationDate { get; set; }

        [ProtoMember(290)]
        [DataMember]
        public string DeliveryTransportIdentity { get; set; }

        /// <summary>
        /// HasCloseMucrBeenSent and CanCloseMucrBeSent are independent flags, and no rule here
        /// links them; a receiver sees false both when the flag was set false and when the field
        /// was absent.
        /// </summary>
        [ProtoMember(300)]
        [DataMember]
        public bool HasCloseMucrBeenSent { get; set; }

        [ProtoMember(310)]
        [DataMember]
        public bool CanCloseMucrBeSent { get; set; }

        [ProtoMember(320)]
        [DataMember]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// The creation stamps are required value types, while the modification pair at tags 350
        /// and 360 is nullable, so a record that was never modified can carry both as null.
        /// </summary>
        [ProtoMember(330)]
        [DataMember]
        public DateTime CreatedOn { get; set; }

        [ProtoMember(340)]
        [DataMember]
        public Guid CreatedBy { get; set; }

        [ProtoMember(350)]
        [DataMember]
        public DateTime? ModifiedOn { get; set; }

        [ProtoMember(360)]
        [DataMember]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// These totals are held apart from MaximumGrossWeight at tag 210, and this class never
        /// compares or recomputes them.
        /// </summary>
        [ProtoMember(370)]
        [DataMember]
        public decimal? TotalShipmentGrossWeight { get; set; }

        [ProtoMember(380)]
        [DataMember]
        public int? TotalShipmentPackages { get; set; }

        [ProtoMember(390)]
        [DataMember]
        public string TrailerNumber { get; set; }

        [ProtoMember(400)]
        [DataMember]
        public Guid? LatestMessageLogId { get; set; }
    }
}
