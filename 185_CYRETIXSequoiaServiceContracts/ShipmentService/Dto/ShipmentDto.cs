/*
 * The full shipment record the shipment service exchanges: its identity and parent link, lookup
 * values for type, category, state, places, carriers and delivery, the two parties as account
 * DTOs, free-text references, dates, counts and audit stamps. Every property is both a
 * DataContract member and a protobuf field. Tags mostly step by 10, with 15 and 315 fitted in
 * between, and each tag number is the wire identity that a peer relies on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ShipmentDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ShipmentId { get; set; }

        /// <summary>
        /// Tag 15 sits between 10 and 20; reusing or changing any tag number would make old and new
        /// peers misread each other.
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public EntityIdentifierDto Parent { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public ShipmentTypeLookupDto ShipmentType { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public ShipmentCategoryLookupDto ShipmentCategory { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public ShipmentStateLookupDto ShipmentState { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public UnLocationLookupDto Origin { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public UnLocationLookupDto Destination { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public AccountDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public AccountDto Consignee { get; set; }
    	
        /// <summary>
        /// Air and ocean carrier are separate lookups, and either can be null; nothing in this
        /// contract requires one or the other.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public AirCarrierLookupDto AirCarrier { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public OceanCarrierLookupDto OceanCarrier { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public UnLocationLookupDto DeliveryDestination { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public CountryLookupDto DeliveryTransportCountry { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public TransportModeLookupDto DeliveryTransportMode { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public ShedLookupDto DeliveryDestinationShed { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string ShipmentReference { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string FlightNumber { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public DateTime? ShipmentDate { get; set; }

        /// <summary>
        /// Packages is nullable but GrossWeight is not, so an unknown weight cannot be told apart
        /// from 0.
        /// </summary>
        [DataMember]
        [ProtoMember(180)]
        public int? Packages { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public decimal GrossWeight { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string Master { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public string House { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public string MasterUcr { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public DateTime? MasterUcrCloseDateTime { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string Voyage { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public string Vessel { get; set; }

        /// <summary>
        /// This DateTime is non-nullable, so when left unset it holds DateTime.MinValue rather than
        /// being absent; CreatedOn and ModifiedOn behave the same way.
        /// </summary>
        [DataMember]
        [ProtoMember(270)]
        public DateTime ShipmentStateDateTime { get; set; }

        [DataMember]
        [ProtoMember(280)]
        public string DeliveryTransportIdentity { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public DateTime? DeliveryDestinationDate { get; set; }

        /// <summary>
        /// FhlStatus is a nullable int code; this contract does not define its values.
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public int? FhlStatus { get; set; }

        [DataMember]
        [ProtoMember(310)]
        public DateTime? FhlStatusDateTime { get; set; }

        /// <summary>
        /// Tag 315 sits between 310 and 320, and the constructor below creates this list.
        /// </summary>
        [DataMember]
        [ProtoMember(315)]
        public IList<string> ContainerNumbers { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public Guid CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(330)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(340)]
        public Guid ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(350)]
        public DateTime ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(360)]
        public string TrailerNumber { get; set; }

         [DataMember]
        [ProtoMember(370)]
        public Guid? LatestMessageLogId { get; set; }

         /// <summary>
         /// Creates ContainerNumbers so callers can add to it at once; DataContractSerializer
         /// bypasses constructors, so a deserialized instance can hold null there.
         /// </summary>
         public ShipmentDto()
         {
             ContainerNumbers = new List<string>();
         }
    }
}
