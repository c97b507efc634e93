/*
 * Holds a whole declaration as one serialisable contract: scalar header fields, several party
 * sub-objects, lists of nested records and an optional value build-up. Every property carries both
 * a DataMember and a ProtoMember attribute, so it travels the same way through
 * DataContractSerializer and protobuf-net. The constructor pre-creates each list property so that
 * a caller building a new instance can add entries straight away. Protobuf-net matches properties
 * by their numeric tags, not by name or declaration order, so those tags are the wire contract
 * that senders and receivers share.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsDeclarationDto
    {
        /// <summary>
        /// DataContractSerializer creates objects without running this constructor, so a list whose
        /// element is missing from the data stays null. Protobuf-net runs it by default and appends
        /// decoded entries to the list it finds. An empty list is not written by protobuf-net, so
        /// it comes back as the empty list created here rather than null.
        /// </summary>
        public CdsDeclarationDto()
        {
            // The setters stay public and accept null or a replacement list, so code that reads
            // these collections cannot assume they are non-null.
            AuthorisationHolders = new List<CdsAuthorisationHolderDto>();
            Containers = new List<CdsContainerDto>();
            DeclarationItems = new List<CdsDeclarationItemDto>();
            Guarantees = new List<CdsGuaranteeDto>();
            AdditionalFiscalReferences = new List<CdsFiscalReferenceDto>();
            AdditionalSupplyChainActors = new List<CdsSupplyChainActorDto>();
            PreviousDocuments = new List<CdsPreviousDocumentDto>();
            Seals = new List<CdsDeclarationSealDto>();
            RoutingCountries = new List<CdsDeclarationRoutingCountryDto>();
            AdditionalInformation = new List<CdsAdditionalInformationDto>();
            // A list of plain strings, which protobuf-net writes as a repeated string field under
            // tag 790.
            AssociatedMovementReferenceNumbers = new List<string>();
        }

        /// <summary>
        /// Tag 5 comes before the first tens-numbered tag. Tags only need to be unique within one
        /// type, so CdsDeclarationInformationDto can use 10 for its own identifier without
        /// conflict.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public Guid CdsDeclarationId { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto Parent { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public CdsInternalDeclarationTypeLookupDto InternalDeclarationType { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public CdsDeclarationStatusLookupDto DeclarationStatus { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Tags such as 45, 85, 161 and 284 fill gaps between the tens. A new property can take any
        /// unused number, but renumbering or reusing an existing tag would make older serialized
        /// data decode into the wrong property.
        /// </summary>
        [DataMember]
        [ProtoMember(45)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string BadgeCode { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string DeclarationType { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public DateTime? AcceptanceDate { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(85)]
        public string DeclarationUcrPartNumber { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string TraderReference { get; set; }

        /// <summary>
        /// The nine party properties from Exporter to Carrier share the type CdsDeclarationPartyDto
        /// and differ only by name and tag. A party left null is simply not written by either
        /// serialiser.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public CdsDeclarationPartyDto Exporter { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public CdsDeclarationPartyDto Importer { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public CdsDeclarationPartyDto Seller { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public CdsDeclarationPartyDto Buyer { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public CdsDeclarationPartyDto Declarant { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public CdsDeclarationPartyDto Representative { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public CdsDeclarationPartyDto Consignee { get; set; }

        [DataMember]
        [ProtoMember(161)]
        public CdsDeclarationPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(164)]
        public CdsDeclarationPartyDto Carrier { get; set; }

        [DataMember]
        [ProtoMember(166)]
        public string SpecificCircumstanceType { get; set; }

        [DataMember]
        [ProtoMember(168)]
        public string TransportChargesMethodOfPayment { get; set; }

        /// <summary>
        /// Representation is a non-nullable int. Under protobuf-net's default zero handling, a
        /// value of 0 is not written and a missing field reads back as 0, so the two cases look the
        /// same.
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public int Representation { get; set; }

        /// <summary>
        /// Nullable numbers keep null distinct from 0. For example, TransportTypeOnArrival = null
        /// is omitted from the output, while 0 is written and read back as 0.
        /// </summary>
        [DataMember]
        [ProtoMember(180)]
        public int? TransportTypeOnArrival { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public string TransportIdentityOnArrival { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public int? BorderTransportMode { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string TransportCountryAtBorder { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public int? InlandTransportMode { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public int? TotalPackages { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public string DispatchCountry { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public string InvoiceCurrency { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public decimal? InvoiceTotal { get; set; }

        [DataMember]
        [ProtoMember(280)]
        public string DeliveryTerms { get; set; }

        [DataMember]
        [ProtoMember(284)]
        public string DeliveryTermsUnLocation { get; set; }

        [DataMember]
        [ProtoMember(287)]
        public string DeliveryTermsLocation { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public decimal? ExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string NatureOfTransaction { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public string FirstDeferment { get; set; }

        [DataMember]
        [ProtoMember(330)]
        public string SecondDeferment { get; set; }

        [DataMember]
        [ProtoMember(340)]
        public string WarehouseIdentity { get; set; }

        [DataMember]
        [ProtoMember(350)]
        public string WarehouseSite { get; set; }

        [DataMember]
        [ProtoMember(360)]
        public string SupervisingOffice { get; set; }

        [DataMember]
        [ProtoMember(370)]
        public IList<CdsAuthorisationHolderDto> AuthorisationHolders { get; set; }

        [DataMember]
        [ProtoMember(380)]
        public IList<CdsContainerDto> Containers { get; set; }

        [DataMember]
        [ProtoMember(390)]
        public IList<CdsGuaranteeDto> Guarantees { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public IList<CdsFiscalReferenceDto> AdditionalFiscalReferences { get; set; }

        [DataMember]
        [ProtoMember(410)]
        public IList<CdsSupplyChainActorDto> AdditionalSupplyChainActors { get; set; }

        [DataMember]
        [ProtoMember(415)]
        public IList<CdsAdditionalInformationDto> AdditionalInformation { get; set; }

        [DataMember]
        [ProtoMember(420)]
        public IList<CdsPreviousDocumentDto> PreviousDocuments { get; set; }

        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable, so an instance that was never filled in
        /// carries Guid.Empty and DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        [ProtoMember(430)]
        public Guid CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(440)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(450)]
        public Guid? ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(460)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(470)]
        public int RowVersion { get; set; }

        /// <summary>
        /// DeclarationItems sits among the audit fields but is one of the lists created in the
        /// constructor. Only its tag, 480, matters to protobuf-net.
        /// </summary>
        [DataMember]
        [ProtoMember(480)]
        public IList<CdsDeclarationItemDto> DeclarationItems { get; set; }

        /// <summary>
        /// Unlike the lists, ValueBuildUp is not created by the constructor, so it is null until
        /// assigned or decoded.
        /// </summary>
        [DataMember]
        [ProtoMember(490)]
        public CdsValueBuildUpDto ValueBuildUp { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public int? TransportTypeOnDeparture { get; set; }

        [DataMember]
        [ProtoMember(510)]
        public string TransportIdentityOnDeparture { get; set; }

        [DataMember]
        [ProtoMember(520)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(530)]
        public string OfficeOfExit { get; set; }

        /// <summary>
        /// AcceptanceDate (tag 70) and CdsAcceptanceDate (tag 540) are separate fields, and nothing
        /// in this class keeps them in step.
        /// </summary>
        [DataMember]
        [ProtoMember(540)]
        public DateTime? CdsAcceptanceDate { get; set; }

        [DataMember]
        [ProtoMember(550)]
        public string GoodsLocationCountry { get; set; }

        [DataMember]
        [ProtoMember(560)]
        public string GoodsLocationType { get; set; }

        [DataMember]
        [ProtoMember(570)]
        public string GoodsLocationQualifier { get; set; }

        [DataMember]
        [ProtoMember(575)]
        public string GoodsLocationIdentifier { get; set; }

        [DataMember]
        [ProtoMember(580)]
        public string GoodsLocationDetail { get; set; }

        [DataMember]
        [ProtoMember(590)]
        public CdsDeclarationRegimeDto DeclarationRegime { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public EntityIdentifierDto AssociatedAgentInventory { get; set; }

        [DataMember]
        [ProtoMember(610)]
        public string PresentationOffice { get; set; }

        [DataMember]
        [ProtoMember(620)]
        public decimal? TotalNetMass { get; set; }

        [DataMember]
        [ProtoMember(630)]
        public decimal? AncillaryCharges { get; set; }

        [DataMember]
        [ProtoMember(640)]
        public IList<CdsDeclarationSealDto> Seals { get; set; }

        [DataMember]
        [ProtoMember(650)]
        public IList<CdsDeclarationRoutingCountryDto> RoutingCountries { get; set; }

        [DataMember]
        [ProtoMember(660)]
        public int? TransportTypeAtBorder { get; set; }

        [DataMember]
        [ProtoMember(670)]
        public string TransportIdentityAtBorder { get; set; }

        [DataMember]
        [ProtoMember(680)]
        public DateTime StatusDateTime { get; set; }

        [DataMember]
        [ProtoMember(690)]
        public DateTime? EntryDate { get; set; }

        /// <summary>
        /// The amounts from TotalDuty to TotalRevenue are independent nullable decimals. This
        /// contract does not derive TotalRevenue from the others or check that they add up.
        /// </summary>
        [DataMember]
        [ProtoMember(700)]
        public decimal? TotalDuty { get; set; }

        [DataMember]
        [ProtoMember(710)]
        public decimal? DutyPaid { get; set; }

        [DataMember]
        [ProtoMember(720)]
        public decimal? TotalVat { get; set; }

        [DataMember]
        [ProtoMember(725)]
        public decimal? TotalAssessedVat { get; set; }

        [DataMember]
        [ProtoMember(730)]
        public decimal? VatPaid { get; set; }

        [DataMember]
        [ProtoMember(740)]
        public decimal? TotalOther { get; set; }

        [DataMember]
        [ProtoMember(750)]
        public decimal? OtherPaid { get; set; }

        [DataMember]
        [ProtoMember(760)]
        public decimal? TotalRevenue { get; set; }

        [DataMember]
        [ProtoMember(770)]
        public int TaxTypeStatusCode { get; set; }

        /// <summary>
        /// Protobuf-net treats false as the default and does not write it, so a missing field and
        /// false both read back as false. The same holds for DeclarationCreatedUsingApi.
        /// </summary>
        [DataMember]
        [ProtoMember(780)]
        public bool IsTraderDressRehearsal { get; set; }

        [DataMember]
        [ProtoMember(790)]
        public IList<string> AssociatedMovementReferenceNumbers { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public bool DeclarationCreatedUsingApi { get; set; }

        /// <summary>
        /// Tag 810 is the highest tag in this type. A property added later needs a number not used
        /// here, either above 810 or in a free gap.
        /// </summary>
        [DataMember]
        [ProtoMember(810)]
        public Guid? AssociatedOfflineExportDeclarationId { get; set; }
    }
}
