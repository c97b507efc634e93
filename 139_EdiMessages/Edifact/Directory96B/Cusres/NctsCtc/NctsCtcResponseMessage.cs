/*
 * Declares plain data classes, with only auto-properties and no behaviour, that describe a transit
 * movement response and its notifications. NctsCtcResponseMessage is the root and holds one
 * Message. The notification classes reuse shared building blocks, such as
 * NctsMessageNotificationInternalParty for parties and
 * NctsMessageNotificationInternalDeclarationCountry for country lists. Nothing initialises any
 * property, so each list, nested object and nullable value is null until a caller assigns it, and
 * readers must check for null. Nullable value types mark values that may be absent, while the
 * plain int Order and ItemNumber properties default to 0.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc
{
    using System;

    public class NctsCtcResponseMessage
    {
        #region Properties

        public NctsMovementMessageResponse Message { get; set; }
        
        #endregion
        
        #region Constructor

        /// <summary>
        /// Leaves Message null; the object is filled by setting the property afterwards.
        /// </summary>
        public NctsCtcResponseMessage()
        {
        }

        #endregion
    }

    /// <summary>
    /// Holds a control indicator with a free-text description and the language code of that
    /// description, all optional strings.
    /// </summary>
    public class NctsInternalResultsOfControl
    {
        public string ControlIndicator { get; set; }

        public string Description { get; set; }

        public string DescriptionLanguage { get; set; }
    }

    /// <summary>
    /// Rejection of an arrival: the date is nullable, each text has a matching language property,
    /// and Errors is an IList of functional errors that may be null or empty.
    /// </summary>
    public class NctsMessageNotificationArrivalRejected
    {
        public DateTime? ArrivalRejectionDate { get; set; }

        public string ActionToBeTaken { get; set; }

        public string ActionToBeTakenLanguage { get; set; }

        public string Reason { get; set; }

        public string ReasonLanguage { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationInternalFunctionalError> Errors { get; set; }
    }

    /// <summary>
    /// CancellationDecision and CancellationInitiatedByCustoms are nullable ints rather than
    /// booleans, so any integer can be stored and null means the value was not given.
    /// </summary>
    public class NctsMessageNotificationCancellationDecision
    {
        public int? CancellationDecision { get; set; }

        public DateTime? CancellationRequestDate { get; set; }

        public int? CancellationInitiatedByCustoms { get; set; }

        public DateTime? CancellationDecisionDate { get; set; }

        public string Reason { get; set; }

        public string ReasonLanguage { get; set; }

        public NctsMessageNotificationInternalParty Principal { get; set; }

        public string DepartureCustomsOffice { get; set; }

        public string HolderIdentifier { get; set; }
    }

    /// <summary>
    /// Control decision notice with a nullable date, the principal as a shared party object, and
    /// two identifier strings.
    /// </summary>
    public class NctsMessageNotificationControlDecision
    {
        public DateTime? ControlNotificationDate { get; set; }

        public NctsMessageNotificationInternalParty Principal { get; set; }

        public string DepartureCustomsOffice { get; set; }

        public string HolderIdentifier { get; set; }
    }

    /// <summary>
    /// Uses the same error type as the arrival rejection, but Errors is declared as a concrete List
    /// rather than IList, so only a List or a subclass of it can be assigned.
    /// </summary>
    public class NctsMessageNotificationDeclarationRejected
    {
        public string DeclarationType { get; set; }

        public DateTime? RejectionDate { get; set; }

        public string Reason { get; set; }

        public string ReasonLanguage { get; set; }

        public System.Collections.Generic.List<NctsMessageNotificationInternalFunctionalError> Errors { get; set; }
    }

    /// <summary>
    /// Release notice: Destination reuses the party type, and PresentationOffice is a plain code
    /// string.
    /// </summary>
    public class NctsMessageNotificationGoodsReleased
    {
        public DateTime? ReleaseDate { get; set; }

        public NctsMessageNotificationInternalParty Destination { get; set; }

        public string PresentationOffice { get; set; }
    }

    /// <summary>
    /// One guarantee detail inside a guarantee group. ValidForEc is a three-state bool?, and
    /// NonEcValidityCountries lists countries as ordered country-code entries.
    /// </summary>
    public class NctsMessageNotificationGuaranteeDetail
    {
        public int Order { get; set; }

        public string ReferenceNumber { get; set; }

        public string OtherReference { get; set; }

        public string AccessCode { get; set; }

        public bool? ValidForEc { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationInternalDeclarationCountry> NonEcValidityCountries { get; set; }
    }

    /// <summary>
    /// Invalid-guarantee notice that lists each guarantee entry with its reason code and text.
    /// </summary>
    public class NctsMessageNotificationGuaranteeNotValid
    {
        public NctsMessageNotificationInternalParty Principal { get; set; }

        public string DepartureCustomsOffice { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationInternalInvalidGuarantee> Guarantees { get; set; }
    }

    /// <summary>
    /// Carries the same address fields as the party type, but is keyed by ReferenceNumber instead
    /// of TradersIdentityNumber.
    /// </summary>
    public class NctsMessageNotificationInternalCustomsOfficeParty
    {
        public string ReferenceNumber { get; set; }

        public string Name { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }

        public string AddressLanguage { get; set; }
    }

    /// <summary>
    /// Full declaration snapshot. Single values sit directly on it, while parties and the safety
    /// data are nested objects. Repeating data lives in four lists: seals, transit offices,
    /// guarantee groups and items.
    /// </summary>
    public class NctsMessageNotificationInternalDeclaration
    {
        public string LocalReferenceNumber { get; set; }

        public NctsMessageNotificationInternalParty Consignor { get; set; }

        public NctsMessageNotificationInternalParty Consignee { get; set; }

        public NctsMessageNotificationInternalParty Principal { get; set; }

        public NctsMessageNotificationInternalDeclarationSafetyAndSecurity SafetyAndSecurity { get; set; }

        public string DepartureLanguage { get; set; }

        public string DocumentLanguage { get; set; }

        public bool? SimplifiedProcedure { get; set; }

        public DateTime? ControlDateLimit { get; set; }

        public string DeclarationType { get; set; }

        public string DispatchCountry { get; set; }

        public string DestinationCountry { get; set; }

        public bool? Containerised { get; set; }

        public int? TotalNumberOfPackages { get; set; }

        public string DepartureTransportIdentity { get; set; }

        public string DepartureTransportIdentityLanguage { get; set; }

        public string DepartureTransportCountry { get; set; }

        public string BorderTransportId { get; set; }

        public string BorderTransportCountry { get; set; }

        public string BorderTransportMode { get; set; }

        public string CrossingBorderTransportMode { get; set; }

        public string CrossingBorderTransportModeLanguage { get; set; }

        public string InlandTransportMode { get; set; }

        public string AuthorisedLocationOfGoodsCode { get; set; }

        public string AgreedLocationOfGoodsCode { get; set; }

        public string AgreedLocationOfGoods { get; set; }

        public string AgreedLocationOfGoodsLanguage { get; set; }

        public string CustomsSubPlace { get; set; }

        /// <summary>
        /// Nullable decimal, so a missing mass stays distinct from zero.
        /// </summary>
        public decimal? TotalGrossMass { get; set; }

        public string HolderIdentity { get; set; }

        public string RepresentativeName { get; set; }

        public string RepresentativeCapacity { get; set; }

        public string RepresentativeCapacityLanguage { get; set; }

        public string DepartureOffice { get; set; }

        public string DestinationOffice { get; set; }

        public string DeclarationPlace { get; set; }

        public string DeclarationPlaceLanguage { get; set; }

        public bool? SecurityIndicator { get; set; }

        public string SpecificCircumstanceIndicator { get; set; }

        public DateTime? DeclarationDate { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationInternalDeclarationSeal> Seals { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationInternalDeclarationTransitOffice> TransitOffices { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationInternalGuarantee> Guarantees { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationInternalDeclarationItem> Items { get; set; }
    }

    /// <summary>
    /// Container number with its position in the item's container list.
    /// </summary>
    public class NctsMessageNotificationInternalDeclarationContainer
    {
        public int Order { get; set; }

        public string Number { get; set; }
    }

    /// <summary>
    /// Country code with an Order value, used both for guarantee non-EC validity countries and for
    /// safety-and-security routing countries.
    /// </summary>
    public class NctsMessageNotificationInternalDeclarationCountry
    {
        public int Order { get; set; }

        public string CountryCode { get; set; }
    }

    /// <summary>
    /// One goods item: ItemNumber is a plain int and masses are nullable decimals. Four party slots
    /// and six lists cover packages, containers, documents, special mentions and sensitive goods.
    /// </summary>
    public class NctsMessageNotificationInternalDeclarationItem
    {
        public int ItemNumber { get; set; }

        public string DeclarationType { get; set; }

        public string DispatchCountry { get; set; }

        public string DestinationCountry { get; set; }

        public string CommodityCode { get; set; }

        public string Description { get; set; }

        public string DescriptionLanguage { get; set; }

        public decimal? GrossMass { get; set; }

        public decimal? NetMass { get; set; }

        public string TransportChargesMop { get; set; }

        public string CommercialReferenceNumber { get; set; }

        public string UnDangerousGoods { get; set; }

        public NctsMessageNotificationInternalParty Consignor { get; set; }

        public NctsMessageNotificationInternalParty Consignee { get; set; }

        public NctsMessageNotificationInternalParty SecurityConsignor { get; set; }

        public NctsMessageNotificationInternalParty SecurityConsignee { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationInternalDeclarationPackage> Packages { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationInternalDeclarationContainer> Containers { get; set; }

        /// <summary>
        /// Both document lists use the same document type; only the property tells them apart.
        /// </summary>
        public System.Collections.Generic.IList<NctsMessageNotificationInternalDocument> PreviousAdministrativeReferences { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationInternalDocument> ProducedDocuments { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationInternalSpecialMentions> SpecialMentions { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationInternalSensitiveGoods> SensitiveGoods { get; set; }
    }

    /// <summary>
    /// Pieces is nullable, so a package with no count given reads null rather than 0.
    /// </summary>
    public class NctsMessageNotificationInternalDeclarationPackage
    {
        public int Order { get; set; }

        public string Kind { get; set; }

        public string Marks { get; set; }

        public string MarksLanguage { get; set; }

        public int? Pieces { get; set; }
    }

    /// <summary>
    /// Safety and security data with three parties, and routing countries held in a concrete List.
    /// </summary>
    public class NctsMessageNotificationInternalDeclarationSafetyAndSecurity
    {
        public NctsMessageNotificationInternalParty Consignor { get; set; }

        public NctsMessageNotificationInternalParty Consignee { get; set; }

        public NctsMessageNotificationInternalParty Carrier { get; set; }

        public string PlaceOfUnloading { get; set; }

        public string PlaceOfUnloadingLanguage { get; set; }

        public string PlaceOfLoading { get; set; }

        public string TransportChargesMop { get; set; }

        public string CommercialReferenceNumber { get; set; }

        public string ConveyanceReferenceNumber { get; set; }

        public string AuthorisedConsigneeTradersIdentityNumber { get; set; }

        public System.Collections.Generic.List<NctsMessageNotificationInternalDeclarationCountry> RoutingCountries { get; set; }
    }

    public class NctsMessageNotificationInternalDeclarationSeal
    {
        public int Order { get; set; }

        public string Number { get; set; }

        public string Language { get; set; }
    }

    /// <summary>
    /// Transit office reference with its Order and a nullable Arrival date and time.
    /// </summary>
    public class NctsMessageNotificationInternalDeclarationTransitOffice
    {
        public int Order { get; set; }

        public string Reference { get; set; }

        public DateTime? Arrival { get; set; }
    }

    /// <summary>
    /// Document reference with two free texts, each paired with a language property.
    /// </summary>
    public class NctsMessageNotificationInternalDocument
    {
        public int Order { get; set; }

        public string Type { get; set; }

        public string Reference { get; set; }

        public string ReferenceLanguage { get; set; }

        public string OtherInformation { get; set; }

        public string OtherInformationLanguage { get; set; }
    }

    /// <summary>
    /// ErrorType is a nullable int, and OriginalValue holds a value as text.
    /// </summary>
    public class NctsMessageNotificationInternalFunctionalError
    {
        public int? ErrorType { get; set; }

        public string ErrorNumber { get; set; }

        public string ErrorReason { get; set; }

        public string OriginalValue { get; set; }
    }

    /// <summary>
    /// Guarantee group: one GuaranteeType applies alongside the details in its Guarantees list.
    /// </summary>
    public class NctsMessageNotificationInternalGuarantee
    {
        public int Order { get; set; }

        public string GuaranteeType { get; set; }

        public System.Collections.Generic.IList<NctsMessageNotificationGuaranteeDetail> Guarantees { get; set; }
    }

    /// <summary>
    /// Reference of one guarantee entry with a reason code, a reason text and that text's language.
    /// </summary>
    public class NctsMessageNotificationInternalInvalidGuarantee
    {
        public string GuaranteeReference { get; set; }

        public string ReasonCode { get; set; }

        public string Reason { get; set; }

        public string ReasonLanguage { get; set; }
    }

    /// <summary>
    /// Shared party record used for principals, consignors, consignees, carriers and destinations
    /// across the notification classes.
    /// </summary>
    public class NctsMessageNotificationInternalParty
    {
        public string TradersIdentityNumber { get; set; }

        public string Name { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }

        public string AddressLanguage { get; set; }
    }

    /// <summary>
    /// Code and Quantity are both nullable, so either may be absent independently.
    /// </summary>
    public class NctsMessageNotificationInternalSensitiveGoods
    {
        public int Order { get; set; }

        public int? Code { get; set; }

        public decimal? Quantity { get; set; }
    }

    /// <summary>
    /// IsExportFromEc is a string, not a bool, so it stores whatever text is supplied rather than a
    /// true or false value.
    /// </summary>
    public class NctsMessageNotificationInternalSpecialMentions
    {
        public int Order { get; set; }

        public string Code { get; set; }

        public string AdditionalInformation { get; set; }

        public string AdditionalInformationLanguage { get; set; }

        public string IsExportFromEc { get; set; }

        public string ExportFromCountryCode { get; set; }
    }
}
