/*
 * Keys for Helios lookups. Most are paths made of /lookup/ followed by a camel-case name, and four
 * are bare names beginning with Get for the validation-rule sets. Regions group them into general,
 * CTC, safety and security, and ICS keys. A member name can differ from its value, so match on the
 * value, not the name.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    /// <summary>
    /// The helios does not use GUIDs for Look up so there has used string keys for this
    /// </summary>
    public static class HeliosLookupKey
    {
        /// <summary>
        /// Path values start with a slash and are in camel case, and an exact string match needs
        /// both.
        /// </summary>
        public const string CommodityAdditionalCodes = "/lookup/commodityAdditionalCodes";

        /// <summary>
        /// Unlike its neighbours, this value is not a path, and its member name drops the Get
        /// prefix that the value carries.
        /// </summary>
        public const string CdsDeclarationValidationRules = "GetCdsDeclarationValidationRules";

        public const string SupervisingAndPresentationOfficeCodes = "/lookup/supervisingAndPresentationOfficeCodes";

        public const string CountryGroups = "/lookup/countryGroups";

        public const string CustomsOffices = "/lookup/customsOffices";

        /// <summary>
        /// Member names are often plural where the path is singular, as MeansOfTransportTypes maps
        /// to meansOfTransportType.
        /// </summary>
        public const string MeansOfTransportTypes = "/lookup/meansOfTransportType";

        #region CTC Lookups
        
        public const string CtcDeclarationTypes = "/lookup/ctcDeclarationType";

        /// <summary>
        /// The path for this member ends in ItemLevel, not Item.
        /// </summary>
        public const string CtcDeclarationTypesItem = "/lookup/ctcDeclarationTypeItemLevel";

        public const string CtcDeclarationTypeSecurity = "/lookup/ctcDeclarationTypeSecurity";

        public const string CtcSpecificCircumstanceIndicatorCodes = "/lookup/ctcSpecificCircumstanceIndicatorCode";

        public const string CtcCustomsOfficeTransit = "/lookup/ctcCustomsOfficeTransit";

        public const string CtcCustomsOfficeTransitExit = "/lookup/ctcCustomsOfficeTransitExit";

        public const string CtcGuaranteeType = "/lookup/ctcGuaranteeType";

        public const string CtcAuthorisationTypeDeparture = "/lookup/ctcAuthorisationTypeDeparture";

        /// <summary>
        /// CurrencyCode through KindOfPackages sit in the CTC region, but their paths carry no ctc
        /// prefix.
        /// </summary>
        public const string CurrencyCode = "/lookup/currencyCode";

        public const string OfficeOfDestination = "/lookup/officeOfDestination";

        public const string DispatchCountry = "/lookup/dispatchCountry";

        public const string DestinationCountry = "/lookup/destinationCountry";

        /// <summary>
        /// This path is plural, while IcsKindOfPackages uses icsKindOfPackage, so the two keys
        /// never coincide.
        /// </summary>
        public const string KindOfPackages = "/lookup/kindOfPackages";

        public const string CtcTransportChargesMethodOfPayment = "/lookup/ctcTransportChargesMethodOfPayment";

        public const string CtcTransportModeCode = "/lookup/ctcTransportModeCode";

        public const string CtcOfficeOfDeparture = "/lookup/ctcOfficeOfDeparture";

        public const string CtcTypeOfLocations = "/lookup/ctcTypeOfLocation";

        public const string CtcRepresentativeStatusCodes = "/lookup/ctcRepresentativeStatusCode";

        public const string CtcQualifierOfTheIdentifications = "/lookup/ctcQualifierOfTheIdentification";

        public const string CtcDataElementConditions = "/lookup/ctcDataElementConditions";
        
        /// <summary>
        /// This is the second bare name, placed among the CTC path keys, and its member name keeps
        /// the Get prefix.
        /// </summary>
        public const string GetCtcValidationRules = "GetCtcValidationRules";

        public const string CtcNotificationTypes = "/lookup/ctcNotificationType";

        public const string CtcPreviousDocumentTypes = "/lookup/ctcPreviousDocumentType";

        public const string CtcPreviousDocumentMeasurementUnit = "/lookup/ctcPreviousDocumentMeasurementUnit";

        public const string CtcSupportingDocumentTypes = "/lookup/ctcSupportingDocumentType";

        public const string CtcAdditionalInformationCodes = "/lookup/ctcAdditionalInformationCode";

        public const string CtcAdditionalReferenceType = "/lookup/ctcAdditionalReferenceType";

        public const string CtcTransportDocumentTypes = "/lookup/ctcTransportDocumentType";

        public const string CtcSupplyChainActorRole = "/lookup/ctcSupplyChainActorRole";

        /// <summary>
        /// This key is separate from DispatchCountry and DestinationCountry above.
        /// </summary>
        public const string CtcCountryCodes = "/lookup/ctcCountryCode";

        public const string CtcUnDangerousGoodsCodes = "/lookup/ctcUnDangerousGoodsCode";

        public const string CtcAuthorisationTypeDestination = "/lookup/ctcAuthorisationTypeDestination";

        #endregion

        #region Safety and Security

        /// <summary>
        /// This is the third bare validation-rules name. The other keys in this region are /lookup/
        /// paths.
        /// </summary>
        public const string GetSafetyAndSecurityDeclarationValidationRules = "GetSafetyAndSecurityDeclarationValidationRules";

        public const string SafetyAndSecurityCustomsOfficesOfFirstArrival = "/lookup/safetyAndSecurityCustomsOfficeOfFirstArrival";

        public const string SafetyAndSecurityDocumentsCertificates = "/lookup/safetyAndSecurityDocumentCertificate";

        public const string SafetyAndSecuritySpecialMentions = "/lookup/safetyAndSecuritySpecialMention";
        
        /// <summary>
        /// It is filed under Safety and Security, but both its name and its path use the ctc
        /// prefix.
        /// </summary>
        public const string CtcPreviousDocumentExportTypes = "/lookup/ctcPreviousDocumentExportType";

        #endregion

        #region ICS

        /// <summary>
        /// Every path in the ICS region starts with /lookup/ics, in line with the Ics member names.
        /// </summary>
        public const string IcsRepresentativeStatusCodes = "/lookup/icsRepresentativeStatusCode";

        public const string IcsTransportModes = "/lookup/icsTransportMode";

        public const string IcsTypeOfIdentificationOfMeansOfTransports = "/lookup/icsTypeOfIdentificationOfMeansOfTransport";

        public const string IcsUnLocodes = "/lookup/icsUnLocodes";

        /// <summary>
        /// This key is separate from IcsUnLocodes, and only the Extended suffix tells them apart.
        /// </summary>
        public const string IcsUnLocodesExtended = "/lookup/icsUnLocodesExtended";

        public const string IcsTypeOfMeansOfTransports = "/lookup/icsTypeOfMeansOfTransport";

        public const string IcsTransportDocumentTypes = "/lookup/icsTransportDocumentType";

        public const string IcsTransportChargesMethodOfPayments = "/lookup/icsTransportChargesMethodOfPayment";

        public const string IcsSpecificCircumstanceIndicators = "/lookup/icsSpecificCircumstanceIndicator";

        public const string IcsDocumentTypeCommons = "/lookup/icsDocumentTypeCommon";

        public const string IcsCustomsOfficeOfFirstEntry = "/lookup/icsCustomsOfficeOfFirstEntry";

        public const string IcsKindOfPackages = "/lookup/icsKindOfPackage";

        public const string IcsUnDangerousGoodsCode = "/lookup/icsUnDangerousGoodsCode";

        public const string IcsAdditionalSupplyChainActorRoleCode = "/lookup/icsAdditionalSupplyChainActorRoleCode";

        public const string IcsAdditionalInformationCode = "/lookup/icsAdditionalInformationCode";

        /// <summary>
        /// The fourth bare name sits among the ICS path keys.
        /// </summary>
        public const string GetIcsDeclarationValidationRules = "GetIcsDeclarationValidationRules";

        public const string IcsAdditionalInformationSubsetCode = "/lookup/icsAdditionalInformationSubsetCode";

        public const string IcsContainerSizeAndTypeIdentification = "/lookup/icsContainerSizeAndTypeIdentification";

        public const string IcsContainerSupplierTypeCode = "/lookup/icsContainerSupplierTypeCode";

        public const string IcsContainerPackedStatus = "/lookup/icsContainerPackedStatus";

        #endregion
    }
}
