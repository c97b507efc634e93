/*
 * Holds a whole declaration as one serializable graph: header values and lookups, five party
 * records, and lists of AI statements, documents, seals, routing countries and items, where each
 * item carries its own nested lists. Every property is marked for both DataContractSerializer and
 * protobuf-net, so the same object can travel over either, and on the protobuf wire the
 * ProtoMember numbers identify fields, not the property names. Lookup-typed properties hold whole
 * lookup DTOs rather than ids. The value build-up, SAD response and SAD acceptance summary are
 * nested objects carried along with the declaration.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationDto
    {
        /// <summary>
        /// Starts every collection empty so code that builds a declaration can call Add without
        /// null checks. Protobuf-net runs this constructor and appends decoded entries to these
        /// lists. Because it writes nothing for an empty list, an empty list that was sent comes
        /// back as this empty list rather than null. DataContractSerializer does not run
        /// constructors, so with it a collection missing from incoming XML stays null.
        /// </summary>
        public GbDeclarationDto()
        {
            AiStatements = new List<GbDeclarationAiStatementDto>();
            Documents = new List<GbDeclarationDocumentDto>();
            Seals = new List<GbDeclarationSealDto>();
            RoutingCountries = new List<GbDeclarationRoutingCountryDto>();
            Items = new List<GbDeclarationItemDto>();
            // ExternalReferences is declared as IList<string>, so any list implementation may be
            // assigned later; it starts as an empty List<string>.
            ExternalReferences = new List<string>();
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid DeclarationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public List<GbDeclarationAiStatementDto> AiStatements { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public List<GbDeclarationDocumentDto> Documents { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public List<GbDeclarationSealDto> Seals { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public List<GbDeclarationRoutingCountryDto> RoutingCountries { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public List<GbDeclarationItemDto> Items { get; set; }

        #region Parties

        /// <summary>
        /// Consignee, Consignor, Declarant, Premises and SupervisingOffice all use
        /// GbDeclarationPartyDto, so a change to that class alters these five header parties and
        /// the three item-level ones.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public GbDeclarationPartyDto Consignee { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public GbDeclarationPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public GbDeclarationPartyDto Declarant { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public GbDeclarationPartyDto Premises { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public GbDeclarationPartyDto SupervisingOffice { get; set; }

        #endregion Parties

        #region Header Lookups

        /// <summary>
        /// Each header lookup is a reference to a whole lookup DTO and may be null; nothing in this
        /// class fills in a default.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public DeclarationTypeLookupDto DeclarationType { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public DateTime? AcceptanceDate { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public CurrencyLookupDto DeclarationCurrency { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public CurrencyLookupDto InvoiceAmountCurrency { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public TransportModeLookupDto TransportModeAtBorder { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public TransportModeLookupDto InlandTransportMode { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public RepresentationLookupDto DeclarantRepresentation { get; set; }

        #endregion Header Lookups

        /// <summary>
        /// The deferment data is split into two prefix/number pairs: tags 190 and 390 belong to the
        /// first pair and tags 200 and 400 to the second.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public string FirstDefermentPrefix { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string SecondDefermentPrefix { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public MethodOfPaymentLookupDto TransportMethodOfPayment { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public BadgeLookupDto DeclarantBadge { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public EuCustomsOfficeLookupDto OfficeOfExit { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public CountryLookupDto DispatchCountry { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public CountryLookupDto DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public CountryLookupDto TransportCountry { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public CountryLookupDto GoodsLocationCountry { get; set; }

        [DataMember]
        [ProtoMember(280)]
        public UnLocationLookupDto GoodsLocationPort { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public ShedLookupDto GoodsLocationShed { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public SubDivisionLookupDto TypeSubDivision { get; set; }

        [DataMember]
        [ProtoMember(310)]
        public int? TotalPackages { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public string TraderReference { get; set; }

        /// <summary>
        /// InvoiceAmount holds only the number, and its currency is held separately in
        /// InvoiceAmountCurrency; this class does not tie the two together.
        /// </summary>
        [DataMember]
        [ProtoMember(330)]
        public decimal? InvoiceAmount { get; set; }

        [DataMember]
        [ProtoMember(340)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(350)]
        public string DeclarationUcrPartNumber { get; set; }

        [DataMember]
        [ProtoMember(360)]
        public string MasterUcr { get; set; }

        [DataMember]
        [ProtoMember(370)]
        public string RegisteredConsigneeEori { get; set; }

        [DataMember]
        [ProtoMember(380)]
        public string GovernmentContractorEori { get; set; }

        [DataMember]
        [ProtoMember(390)]
        public string FirstDefermentNumber { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string SecondDefermentNumber { get; set; }

        [DataMember]
        [ProtoMember(410)]
        public DateTime? TaxpointAcceptanceTime { get; set; }

        [DataMember]
        [ProtoMember(420)]
        public string TransportIdentity { get; set; }

        [DataMember]
        [ProtoMember(430)]
        public DateTime? GoodsArrivalInland { get; set; }

        [DataMember]
        [ProtoMember(440)]
        public DateTime? GoodsDepartureInland { get; set; }

        [DataMember]
        [ProtoMember(450)]
        public DateTime? GoodsDepartureDate { get; set; }

        [DataMember]
        [ProtoMember(460)]
        public string RegisteredConsignorEori { get; set; }

        [DataMember]
        [ProtoMember(470)]
        public string TransportIdentityInland { get; set; }

        [DataMember]
        [ProtoMember(480)]
        public decimal? NetMass { get; set; }

        [DataMember]
        [ProtoMember(490)]
        public string CustomerReference { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string AmendmentReason { get; set; }

        /// <summary>
        /// Tags 505 and 507 fit into the gap between 500 and 510 left by the ten-step numbering.
        /// Any new field needs a number not used elsewhere in this class.
        /// </summary>
        [DataMember]
        [ProtoMember(505)]
        public string DeclarationStatus { get; set; }

        [DataMember]
        [ProtoMember(507)]
        public DateTime? DeclarationStatusDateTime { get; set; }

        /// <summary>
        /// These three flags are plain bools that default to false. Protobuf-net leaves false out
        /// of the stream, so a reader gets false whether the sender cleared the flag or never
        /// touched it.
        /// </summary>
        [DataMember]
        [ProtoMember(510)]
        public bool TransportCountryFecFailure { get; set; }

        [DataMember]
        [ProtoMember(520)]
        public bool DestinationCountryFecFailure { get; set; }

        [DataMember]
        [ProtoMember(530)]
        public bool DispatchCountryFecFailure { get; set; }

        /// <summary>
        /// ValueBuildUp and SadResponse are serialized inline as nested messages, and a null leaves
        /// them out of the output.
        /// </summary>
        [DataMember]
        [ProtoMember(540)]
        public GbDeclarationValueBuildUpDto ValueBuildUp { get; set; }

        [DataMember]
        [ProtoMember(550)]
        public GbSadResponseDto SadResponse { get; set; }

        #region CreateModifyInfo

        /// <summary>
        /// CreatedOn and ModifiedOn are non-nullable, so an unset value reads as DateTime.MinValue.
        /// ModifiedBy is nullable and can be null even when ModifiedOn holds a value.
        /// </summary>
        [DataMember]
        [ProtoMember(560)]
        public Guid CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(570)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(580)]
        public Guid? ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(590)]
        public DateTime ModifiedOn { get; set; }

        #endregion CreateModifyInfo

        [DataMember]
        [ProtoMember(600)]
        public WarehouseSiteLookupDto WarehouseSite { get; set; }

        /// <summary>
        /// TypeSubDivisionsId is a plain Guid beside the TypeSubDivision lookup at tag 300, and
        /// this class does not keep the two in step.
        /// </summary>
        [DataMember]
        [ProtoMember(610)]
        public Guid TypeSubDivisionsId { get; set; }

        [DataMember]
        [ProtoMember(620)]
        public IList<string> ExternalReferences { get; set; }

        /// <summary>
        /// Tag 630 is the highest number in use, so a field added after it needs a larger number.
        /// </summary>
        [DataMember]
        [ProtoMember(630)]
        public GbSadAcceptanceSummaryDto SadAcceptanceSummary { get; set; }
    }
}
