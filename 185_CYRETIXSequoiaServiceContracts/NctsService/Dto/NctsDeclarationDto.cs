/*
 * Defines the serializable shape of a transit declaration that crosses the service boundary. Each
 * property carries both a data contract member attribute and a protobuf-net tag, so either
 * serializer can carry it. The declaration nests a movement, several parties and lookup
 * references. It also holds child collections of transit offices, guarantees, items and routing
 * countries, each of which nests its own DTOs. The only behaviour is the constructor, which gives
 * every collection an empty list so callers building an instance can add to it directly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsDeclarationDto
    {
        /// <summary>
        /// The ProtoMember number is the protobuf field tag written on the wire. Changing or
        /// reusing a number on any property here breaks reading of data written with the old
        /// numbering, while renaming the property does not. Without an explicit Order, the data
        /// contract serializer orders members alphabetically by name instead.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid NctsDeclarationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public NctsDeclarationTypeLookupDto DeclarationType { get; set; }

        /// <summary>
        /// Tag 25 sits between 20 and 30 because protobuf tags only need to be unique within the
        /// type; they do not have to be contiguous or sequential.
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public string SenderId { get; set; }

        /// <summary>
        /// Status is a free string rather than a lookup, so the type enforces no set of allowed
        /// values.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string DeclarationStatus { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public NctsMovementDto NctsMovement { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string DeclarantTradersIdentity { get; set; }

        /// <summary>
        /// Non-nullable flags default to false when absent from the payload, so an omitted value
        /// cannot be told apart from an explicit false.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public bool IsLocked { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public bool IsDeleted { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public NctsPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public NctsPartyDto Consignee { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public NctsPartyDto Principal { get; set; }

        /// <summary>
        /// Nullable dates, flags and numbers here use null for "not supplied". protobuf-net writes
        /// nothing for a null value, so it round-trips as null rather than as a default.
        /// </summary>
        [DataMember]
        [ProtoMember(105)]
        public DateTime? ControlDateLimit { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public CountryLookupDto BorderTransportCountry { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public TransportModeLookupDto BorderTransportMode { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public EuCustomsOfficeLookupDto DepartureCustomsOffice { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public CountryLookupDto DepartureTransportCountry { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public CountryLookupDto DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public EuCustomsOfficeLookupDto DestinationCustomsOffice { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public CountryLookupDto DispatchCountry { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public TransportModeLookupDto InlandTransportMode { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public NctsProcedureTypeLookupDto ProcedureType { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string AgreedLocationOfGoodsCode { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string AgreedLocationOfGoods { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public string AuthorisationIdentity { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public string AuthorisedLocationOfGoodsCode { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public string BorderTransportIdentity { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string CustomsSubPlace { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public DateTime? DeclarationDate { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public string DeclarationPlace { get; set; }

        [DataMember]
        [ProtoMember(280)]
        public string DepartureTransportIdentity { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public string HolderIdentity { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public bool? IsContainerised { get; set; }

        [DataMember]
        [ProtoMember(310)]
        public string RepresentativeCapacity { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public string RepresentativeName { get; set; }

        [DataMember]
        [ProtoMember(330)]
        public double? TotalGrossMass { get; set; }

        /// <summary>
        /// Collection properties have public setters, so a caller may replace the list the
        /// constructor created, including with null. Consumers cannot assume non-null from the
        /// constructor alone.
        /// </summary>
        [DataMember]
        [ProtoMember(340)]
        public IList<string> Seals { get; set; }

        [DataMember]
        [ProtoMember(360)]
        public IList<NctsTransitOfficeDto> TransitOffices { get; set; }

        [DataMember]
        [ProtoMember(370)]
        public IList<NctsDeclarationGuaranteeDto> Guarantees { get; set; }

        [DataMember]
        [ProtoMember(380)]
        public IList<NctsDeclarationItemDto> Items { get; set; }

        [DataMember]
        [ProtoMember(390)]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn is a plain DateTime, so an instance that never had it set carries
        /// DateTime.MinValue rather than null, unlike ModifiedOn.
        /// </summary>
        [DataMember]
        [ProtoMember(400)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(410)]
        public Guid? ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(420)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(430)]
        public NctsPartyDto SecurityConsignor { get; set; }

        [DataMember]
        [ProtoMember(440)]
        public NctsPartyDto SecurityConsignee { get; set; }

        [DataMember]
        [ProtoMember(450)]
        public NctsPartyDto SecurityCarrier { get; set; }

        [DataMember]
        [ProtoMember(460)]
        public TransportModeLookupDto CrossingBorderTransportMode { get; set; }

        [DataMember]
        [ProtoMember(470)]
        public MethodOfPaymentLookupDto MethodOfPayment { get; set; }

        [DataMember]
        [ProtoMember(480)]
        public IList<CountryLookupDto> RoutingCountries { get; set; }

        [DataMember]
        [ProtoMember(490)]
        public string AuthorisedConsignee { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string CommercialReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(510)]
        public string ConveyanceReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(520)]
        public string PlaceOfLoading { get; set; }

        [DataMember]
        [ProtoMember(530)]
        public string PlaceOfUnloading { get; set; }

        [DataMember]
        [ProtoMember(540)]
        public IList<string> ExternalReferences { get; set; }

        [DataMember]
        [ProtoMember(550)]
        public int? TotalNumberOfPackages { get; set; }

        [DataMember]
        [ProtoMember(560)]
        public bool? SecurityIndicator { get; set; }

        /// <summary>
        /// Gives each of the six collections an empty list. protobuf-net calls this parameterless
        /// constructor by default and then appends decoded elements to these lists. An empty
        /// repeated field is not written at all, so an empty list round-trips as empty rather than
        /// null. The data contract serializer does not run constructors, so under it a collection
        /// missing from the payload comes back null.
        /// </summary>
        public NctsDeclarationDto()
        {
            Seals = new List<string>();
            ExternalReferences = new List<string>();
            TransitOffices = new List<NctsTransitOfficeDto>();
            Guarantees = new List<NctsDeclarationGuaranteeDto>();
            Items = new List<NctsDeclarationItemDto>();
            RoutingCountries = new List<CountryLookupDto>();
        }
    }
}
