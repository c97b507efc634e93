namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

    /// <summary>
    /// Helios Lookups data provider interface
    /// </summary>
    public interface IHeliosLookupsDataProvider
    {
        /// <summary>
        /// Get CDS Commodity Additional Code look ups.
        /// </summary>
        /// <returns>List of Lookup Items</returns>
        IList<CdsCommodityAdditionalCodeLookupDto> GetCdsCommodityAdditionalCodeLookups();

        /// <summary>
        /// Get CDS Declaration Validation Rules.
        /// </summary>
        /// <returns>List of Lookup Items</returns>
        IList<CdsDeclarationValidationRulesLookupDto> GetCdsDeclarationValidationRules();

        /// <summary>
        /// Get CDS Supervising and Presentation Office Lookups
        /// </summary>
        /// <returns>list of look up items</returns>
        IList<CdsSupervisingAndPresentationOfficeLookupDto> GetCdsSupervisingAndPresentationOfficeLookups();

        /// <summary>
        /// Gets Helios Country Group look ups.
        /// </summary>
        /// <returns>List of Lookup Items</returns>
        IList<HeliosCountryGroupLookupDto> GetHeliosCountryGroupLookups();

        /// <summary>
        /// Gets Customs Office lookup items
        /// </summary>
        /// <returns>List of customs office lookup items</returns>
        IList<CustomsOfficeLookupDto> GetCustomsOfficeLookups();
        
        /// <summary>
        /// Get Means Of Transport Type code lookup Items
        /// </summary>
        /// <returns>List of Means Of Transport Type Lookups</returns>
        IList<MeansOfTransportTypeLookupDto> GetMeansOfTransportTypeLookups();
        
        /// <summary>
        /// Get CTC declaration Type code lookups
        /// </summary>
        /// <returns>List of lookup items</returns>
        IList<CtcDeclarationTypeLookupDto> GetCtcDeclarationTypeLookups();
        
        /// <summary>
        /// Gets CTC declaration item type look up items
        /// </summary>
        /// <returns>List of CTC declaration look up items</returns>
        IList<CtcDeclarationTypeItemLookupDto> GetCtcDeclarationTypeItemLookups();

        /// <summary>
        /// Gets CTC declaration security type lookup items
        /// </summary>
        /// <returns>List of CTC declaration security lookup</returns>
        IList<CtcDeclarationTypeSecurityLookupDto> GetCtcDeclarationTypeSecurityLookups();

        /// <summary>
        /// Gets CTC Specific Circumstance Indicator
        /// </summary>
        /// <returns>List of CTC Specific Circumstance lookup items</returns>
        IList<CtcSpecificCircumstanceIndicatorCodeLookupDto> GetCtcSpecificCircumstanceIndicatorCodeLookups();

        /// <summary>
        /// Gets CTC Office of Transit
        /// </summary>
        /// <returns>List of CTC Office of Transit lookup items</returns>
        IList<CtcCustomsOfficeTransitLookupDto> GetCtcCustomsOfficeTransitLookups();

        /// <summary>
        /// Gets CTC Office of Transit Exit
        /// </summary>
        /// <returns>List of CTC Office of Transit Exit lookup items</returns>
        IList<CtcCustomsOfficeTransitExitLookupDto> GetCtcCustomsOfficeTransitExitLookups();

        /// <summary>
        /// Gets CTC Guarantee Type Lookups
        /// </summary>
        /// <returns>List of CTC Guarantee Type Lookup items</returns>
        IList<CtcGuaranteeTypeLookupDto> GetCtcGuaranteeTypeLookups();

        /// <summary>
        /// Gets CTC Authorisation Type Departure Lookups
        /// </summary>
        /// <returns>List of CTC Authorisation Type Departure lookup items</returns>
        IList<CtcAuthorisationTypeDepartureLookupDto> GetCtcAuthorisationTypeDepartureLookups();

        /// <summary>
        /// Gets Helios Currency Code Lookup Items
        /// </summary>
        /// <returns>List of Helios Currency Code lookup items</returns>
        IList<HeliosCurrencyCodeLookupDto> GetHeliosCurrencyCodeLookups();

        /// <summary>
        /// Gets Office Of Destination Lookup Items
        /// </summary>
        /// <returns>List of Office Of Destination lookup items</returns>
        IList<OfficeOfDestinationLookupDto> GetOfficeOfDestinationLookups();

        /// <summary>
        /// Gets Destination Country Lookup Items
        /// </summary>
        /// <returns>List of Destination Country lookup items</returns>
        IList<DestinationCountryLookupDto> GetDestinationCountryLookups();
        
        /// <summary>
        /// Gets Dispatch Country Lookup Items
        /// </summary>
        /// <returns>List of Dispatch Country lookup items</returns>
        IList<DispatchCountryLookupDto> GetDispatchCountryLookups();

        /// <summary>
        /// Gets Kind Of Packages Lookup Items
        /// </summary>
        /// <returns>List of Kind of Packages lookup items</returns>
        IList<KindOfPackagesLookupDto> GetKindOfPackagesLookups();

        /// <summary>
        /// Gets CTC Transport Mode Code Lookup Items
        /// </summary>
        /// <returns>List of CTC Transport Mode Code lookup items</returns>
        IList<CtcTransportModeCodeLookupDto> GetCtcTransportModeCodeLookups();

        /// <summary>
        /// Gets CTC Transport Charges Method of Payment Lookup Items
        /// </summary>
        /// <returns>List of CTC Transport Charges Method of Payment lookup items</returns>
        IList<CtcTransportChargesMethodOfPaymentLookupDto> GetCtcTransportChargesMethodOfPaymentLookups();
        
        /// <summary>
        /// Gets CTC Customs Office of Departure Lookup Items
        /// </summary>
        /// <returns>List of CTC Customs Office of Departure lookup items</returns>
        IList<CtcOfficeOfDepartureLookupDto> GetCtcCustomsOfficeOfDepartureLookup();

        /// <summary>
        /// Gets CTC Type of Location Lookup Items
        /// </summary>
        /// <returns>List of CTC Type of Location lookup items</returns>
        IList<CtcTypeOfLocationLookupDto> GetCtcTypeOfLocationLookups();

        /// <summary>
        /// Gets CTC Representative Status Code Lookup Items
        /// </summary>
        /// <returns>List of CTC Representative Status Code lookup items</returns>
        IList<CtcRepresentativeStatusCodeLookupDto> GetCtcRepresentativeStatusCodeLookups();

        /// <summary>
        /// Gets CTC Qualifier Of The Identification Lookup Items
        /// </summary>
        /// <returns>List of CTC Qualifier Of The Identification lookup items</returns>
        IList<CtcQualifierOfTheIdentificationLookupDto> GetCtcQualifierOfTheIdentificationLookups();

        /// <summary>
        /// Gets CTC Data Element Condition Lookup Items
        /// </summary>
        /// <returns>List of CTC Data Element Conditions lookup items</returns>
        IList<CtcDataElementConditionLookupDto> GetCtcDataElementConditionLookups();

        /// <summary>
        /// Gets CTC Validation Rules Lookup Items
        /// </summary>
        /// <returns>List of CTC Validation Rules lookup items</returns>
        IList<CtcValidationRulesLookupDto> GetCtcValidationRules();

        /// <summary>
        /// Gets CTC Notification Type Lookups
        /// </summary>
        /// <returns>List of CTC Notification Type lookup items</returns>
        IList<CtcNotificationTypeLookupDto> GetCtcNotificationTypeLookups();

        /// <summary>
        /// Gets CTC Previous Document Type Lookups
        /// </summary>
        /// <returns>List of CTC Previous Document Type lookup items</returns>
        IList<CtcPreviousDocumentTypeLookupDto> GetCtcPreviousDocumentTypeLookups();

        /// <summary>
        /// Gets CTC Previous Document Measurement Unit Lookups
        /// </summary>
        /// <returns>List of CTC Previous Document Measurement Unit lookup items</returns>
        IList<CtcPreviousDocumentMeasurementUnitLookupDto> GetCtcPreviousDocumentMeasurementUnitLookups();

        /// <summary>
        /// Gets CTC Supporting Document Type Lookups
        /// </summary>
        /// <returns>List of CTC Supporting Document Type lookup items</returns>
        IList<CtcSupportingDocumentTypeLookupDto> GetCtcSupportingDocumentTypeLookups();

        /// <summary>
        /// Gets CTC Additional Information Code Lookups
        /// </summary>
        /// <returns>List of CTC Additional Information Code lookup items</returns>
        IList<CtcAdditionalInformationCodeLookupDto> GetCtcAdditionalInformationCodeLookups();
        
        /// <summary>
        /// Gets CTC Additional Reference Type Lookups
        /// </summary>
        /// <returns>List of CTC Additional Reference Type lookup items</returns>
        IList<CtcAdditionalReferenceTypeLookupDto> GetCtcAdditionalReferenceTypeLookups();

        /// <summary>
        /// Gets CTC Transport Document Type Lookups
        /// </summary>
        /// <returns>List of CTC Transport Document Type lookup items</returns>
        IList<CtcTransportDocumentTypeLookupDto> GetCtcTransportDocumentTypeLookups();

        /// <summary>
        /// Gets CTC Supply Chain Actor Role Lookups
        /// </summary>
        /// <returns>List of CTC Supply Chain Actor Role lookup items</returns>
        IList<CtcSupplyChainActorRoleLookupDto> GetCtcSupplyChainActorRoleLookups();

        /// <summary>
        /// Gets CTC Country Code Lookups
        /// </summary>
        /// <returns>List of CTC Country Code Lookup items</returns>
        IList<CtcCountryCodeLookupDto> GetCtcCountryCodeLookups();

        /// <summary>
        /// Gets CTC Transport Means Type Lookups
        /// </summary>
        /// <returns>List of CTC Transport Means Type lookup items</returns>
        IList<CtcTransportMeansTypeLookupDto> GetCtcTransportMeansTypeLookups();

        /// <summary>
        /// Gets CTC UN Dangerous Goods Code Lookups
        /// </summary>
        /// <returns>List of CTC UN Dangerous Goods Code lookup items</returns>
        IList<CtcUnDangerousGoodsCodeLookupDto> GetCtcUnDangerousGoodsCodeLookups();

        /// <summary>
        /// Gets CTC Authorisation Type Destination Lookups
        /// </summary>
        /// <returns>List of CTC Authorisation Type Destination lookup items</returns>
        IList<CtcAuthorisationTypeDestinationLookupDto> GetCtcAuthorisationTypeDestinationLookups();

        /// <summary>
        /// Get Safety And Security Validation Rules.
        /// </summary>
        /// <returns>List of Lookup Items</returns>
        IList<SafetyAndSecurityDeclarationValidationRulesLookupDto> GetSafetyAndSecurityValidationRulesLookups();

        /// <summary>
        /// Gets Safety And Security Office Of First Arrival Lookups
        /// </summary>
        /// <returns>List of Office Of First Arrival lookup items</returns>
        IList<SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDto> GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups();

        /// <summary>
        /// Gets Safety And Security Document Certificate Lookups
        /// </summary>
        /// <returns>List of Document Certificate lookup items</returns>
        IList<SafetyAndSecurityDocumentCertificateLookupDto> GetSafetyAndSecurityDocumentCertificateLookups();

        /// <summary>
        /// Gets Safety And Security Special Mentions Lookups
        /// </summary>
        /// <returns>List of Special Mentions lookup items</returns>
        IList<SafetyAndSecuritySpecialMentionsLookupDto> GetSafetyAndSecuritySpecialMentionsLookups();

        /// <summary>
        /// Gets CTC Previous Document Export Type Lookups
        /// </summary>
        /// <returns>List of CTC Previous Document Export lookup items</returns>
        IList<CtcPreviousDocumentExportTypeLookupDto> GetCtcPreviousDocumentExportTypeLookups();

        /// <summary>
        /// Gets ICS Representative Status Code lookup items
        /// </summary>
        /// <returns>ICS Representative Status Code lookup items</returns>
        IList<IcsRepresentativeStatusCodeLookupDto> GetIcsRepresentativeStatusCodeLookups();

        /// <summary>
        /// Gets ICS Transport Mode lookup items
        /// </summary>
        /// <returns>ICS Transport Mode lookup items</returns>
        IList<IcsTransportModeLookupDto> GetIcsTransportModeLookups();

        /// <summary>
        /// Gets ICS Type Of Identification of Means Of Transport lookup items
        /// </summary>
        /// <returns>ICS Type Of Identification of Means Of Transport Lookup Items</returns>
        IList<IcsTypeOfIdentificationOfMeansOfTransportLookupDto> GetIcsTypeOfIdentificationOfMeansOfTransportLookups();

        /// <summary>
        /// Gets ICS Type Of Means Of Transport lookup items
        /// </summary>
        /// <returns>ICS Type Of Means Of Transport Lookup Items</returns>
        IList<IcsTypeOfMeansOfTransportLookupDto> GetIcsTypeOfMeansOfTransportLookups();

        /// <summary>
        /// Gets ICS Transport Charges Method Of Payment lookup items
        /// </summary>
        /// <returns>ICS Transport Charges Method Of Payment lookup items</returns>
        IList<IcsTransportChargesMethodOfPaymentLookupDto> GetIcsTransportChargesMethodOfPaymentLookups();

        /// <summary>
        /// Gets ICS Un Locode lookup items
        /// </summary>
        /// <returns>ICS Un Locode lookup items</returns>
        IList<IcsUnLocodeLookupDto> GetIcsUnLocodeLookups();

        /// <summary>
        /// Gets ICS Transport Document Type lookup items
        /// </summary>
        /// <returns>ICS Transport Document Type lookup items</returns>
        IList<IcsTransportDocumentTypeLookupDto> GetIcsTransportDocumentTypeLookups();

        /// <summary>
        /// Gets ICS Specific Circumstance Indicator lookup items
        /// </summary>
        /// <returns>ICS Specific Circumstance Indicator lookup items</returns>
        IList<IcsSpecificCircumstanceIndicatorLookupDto> GetIcsSpecificCircumstanceIndicatorLookups();

        /// <summary>
        /// Gets Document Type Common lookup items
        /// </summary>
        /// <returns>Document Type Common lookup items</returns>
        IList<IcsDocumentTypeCommonLookupDto> GetIcsDocumentTypeCommonLookups();

        /// <summary>
        /// Gets ICS Customs Office of First Entry lookup items
        /// </summary>
        /// <returns>ICS Customs Office of First Entry lookup items</returns>
        IList<IcsCustomsOfficeOfFirstEntryLookupDto> GetIcsCustomsOfficeOfFirstEntryLookups();

        /// <summary>
        /// Gets Kind Of Packages lookup items
        /// </summary>
        /// <returns>ICS Kind Of Packages lookup items</returns>
        IList<IcsKindOfPackagesLookupDto> GetIcsKindOfPackagesLookups();

        /// <summary>
        /// Gets ICS Un Dangerous Goods Code lookup items
        /// </summary>
        /// <returns>ICS Un Dangerous Goods Code lookup items</returns>
        IList<IcsUnDangerousGoodsCodeLookupDto> GetIcsUnDangerousGoodsCodeLookups();

        /// <summary>
        /// Gets ICS Additional Supply Chain Actor Role Code lookup items
        /// </summary>
        /// <returns>ICS Additional Supply Chain Actor Role Code lookup items</returns>
        IList<IcsAdditionalSupplyChainActorRoleCodeLookupDto> GetIcsAdditionalSupplyChainActorRoleCodeLookups();

        /// <summary>
        /// Gets ICS Additional Information Code lookup items
        /// </summary>
        /// <returns>ICS Additional Information Code lookup items</returns>
        IList<IcsAdditionalInformationCodeLookupDto> GetIcsAdditionalInformationCodeLookups();

        /// <summary>
        /// Get Validation Rules Lookup items.
        /// </summary>
        /// <returns>List of Lookup Items</returns>
        IList<IcsDeclarationValidationRulesLookupDto> GetIcsValidationRulesLookups();

        /// <summary>
        /// Get ICS Additional Information Code Subset lookup items.
        /// </summary>
        /// <returns>List of Lookup Items</returns>
        IList<IcsAdditionalInformationCodeSubsetLookupDto> GetIcsAdditionalInformationCodeSubsetLookups();

        /// <summary>
        /// Gets ICS Container Size And Type Identification lookup items.
        /// </summary>
        /// <returns>ICS Container Size And Type Identification lookup items</returns>
        IList<IcsContainerSizeAndTypeIdentificationLookupDto> GetIcsContainerSizeAndTypeIdentificationLookups();

        /// <summary>
        /// Gets ICS Container Supplier Type Code lookup items.
        /// </summary>
        /// <returns>ICS Container Supplier Type Code lookup items</returns>
        IList<IcsContainerSupplierTypeCodeLookupDto> GetIcsContainerSupplierTypeCodeLookups();

        /// <summary>
        /// Gets ICS Container Packed Status lookup items.
        /// </summary>
        /// <returns>ICS Container Packed Status lookup items</returns>
        IList<IcsContainerPackedStatusLookupDto> GetIcsContainerPackedStatusLookups();
    }
}
