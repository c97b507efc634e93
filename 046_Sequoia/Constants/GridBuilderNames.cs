using CYRETIX.Sequoia.Client.Interface.Constants;

namespace CYRETIX.Sequoia.Client.Core.Constants
{
    /// <summary>
    /// Class containing all DevForce grid builder names.
    /// </summary>
    public class GridBuilderNames : CYRETIX.Sequoia.Client.Interface.Constants.GridBuilderNames
    {
        /// <summary>
        /// Format of the grid builder name URI.
        /// </summary>
        public const string GridBuilderUriFormat = "grid://{0}StaticData";

        /// <summary>
        /// URI of the air carrier static data grid builder.
        /// </summary>
        public const string AirCarrierGridBuilder = "grid://AirCarrierStaticData";

        /// <summary>
        /// URI of the UN Location static data grid builder.
        /// </summary>
        public const string UnLocationGridBuilder = "grid://UnLocationStaticData";

        /// <summary>
        /// URI of the EU Customs office static data grid builder.
        /// </summary>
        public const string EuCustomsOfficeGridBuilder = "grid://EuCustomsOfficeStaticData";

        /// <summary>
        /// URI of the Ocean Carrier static data grid builder.
        /// </summary>
        public const string OceanCarrierGridBuilder = "grid://OceanCarrierStaticData";

        /// <summary>
        /// URI of the country static data grid builder.
        /// </summary>
        public const string CountryGridBuilder = "grid://CountryStaticData";

        /// <summary>
        /// URI of the warehouse premisses static data grid builder.
        /// </summary>
        public const string WarehousePremisesGridBuilder = "grid://WarehousePremisesStaticData";

        /// <summary>
        /// URI of the agent static data grid builder. 
        /// </summary>
        public const string AgentGridBuilder = "grid://AgentStaticData";

        /// <summary>
        /// URI of the shed static data grid builder. 
        /// </summary>
        public const string ShedGridBuilder = "grid://ShedStaticData";

        /// <summary>
        /// URI of the Quasalix supervising office (SDC) static data grid builder. 
        /// </summary>
        public const string QuasalixSupervisingOfficeGridBuilder = "grid://QuasalixSupervisingOfficeStaticData";

        /// <summary>
        ///  URI of the air carriers lookup grid.
        /// </summary>
        public const string AirCarrierLookupGridBuilder = "grid://AirCarrierLookupGrid";

        /// <summary>
        /// URI of the Agents grid.
        /// </summary>
        public const string AgentLookupGridBuilder = "grid://AgentLookupGrid";

        public const string ShedLookupGridBuilder = "grid://ShedLookupGrid";
        
        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of currencies.
        /// </summary>
        public const string CurrencyLookupGridBuilder = "grid://CurrencyLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of countries.
        /// </summary>
        public const string CountryLookupGridBuilder = "grid://CountryLookupGrid";

        /// <summary>
        /// Text message user grid builder.
        /// </summary>
        public const string TextMessageUserLookupGridBuilder = "grid://TextMessageUserLookupGrid";
        
        /// <summary>
        /// Eu customs office grid builder
        /// </summary>
        public const string EuCustomsOfficeLookupGridBuilder = "grid://EuCustomsOfficeLookupGrid";

        /// <summary>
        /// Sdc code grid builder
        /// </summary>
        public const string SdcCodeLookupGridBuilder = "grid://SdcCodeLookupGrid";

        /// <summary>
        /// Account grid builder
        /// </summary>
        public const string MultipleAddressesAccountLookupGridBuilder = "grid://MultipleAddressesAccountLookupGrid";

        /// <summary>
        /// Address grid builder
        /// </summary>
        public const string MultipleAddressesAddressLookupGridBuilder = "grid://MultipleAddressesAddressLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of countries. For filtering and lookup implemented most
        /// recent jumbo BO Countries Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityCountryLookupGridBuilder =
            "grid://ICountryLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of method of payments. For filtering and lookup implemented most
        /// recent jumbo BO Method of Payments Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityMethodOfPaymentLookupGridBuilder =
            "grid://ITaxPaymentMethodLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of currencies. For filtering and lookup implemented most
        /// recent jumbo BO Currencies Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityCurrencyLookupGridBuilder =
            "grid://ICurrencyLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of document statuses. For filtering and lookup implemented most
        /// recent jumbo BO Document Statuses Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityDocumentStatusLookupGridBuilder =
            "grid://IDocumentStatusLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of duty rates. For filtering and lookup implemented most
        /// recent jumbo BO Duty Rates Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityDutyRateLookupGridBuilder =
            "grid://IDutyRateLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of duty types. For filtering and lookup implemented most
        /// recent jumbo BO Duty Types Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityDutyTypeLookupGridBuilder =
            "grid://IDutyTypeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of Cpc. For filtering and lookup implemented most
        /// recent jumbo BO Cpc Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityCpcLookupGridBuilder =
            "grid://ICpcCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of document codes. For filtering and lookup implemented most
        /// recent jumbo BO Document Codes Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityDocumentCodeLookupGridBuilder =
            "grid://IDocumentCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of package kinds. For filtering and lookup implemented most
        /// recent jumbo BO Package Kinds Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityPackageKindLookupGridBuilder =
            "grid://IPackageKindLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of preference codes. For filtering and lookup implemented most
        /// recent jumbo BO Preference Codes Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityPreferenceCodeLookupGridBuilder =
            "grid://IPreferenceCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of valuation adjustment codes. For filtering and lookup
        /// implemented most recent jumbo BO Valuation Adjustment Codes Lookup 
        /// feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityValuationAdjustmentCodeLookupGridBuilder =
            "grid://IValuationAdjustmentCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of valuation methods. For filtering and lookup implemented most
        /// recent jumbo BO Valuation Methods Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityValuationMethodLookupGridBuilder =
            "grid://IValuationMethodLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of VAT rates. For filtering and lookup implemented most
        /// recent jumbo BO VAT Rates Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityVatRateLookupGridBuilder =
            "grid://IVatRateLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of ai statement codes. For filtering and lookup implemented most
        /// recent jumbo BO Additional Information Statement Codes Lookup
        /// feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityAiStatementCodeLookupGridBuilder =
            "grid://IAiStatementCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of external job reference types. For filtering and lookup implemented most
        /// recent jumbo BO External Job Reference Types Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityExternalJobReferenceTypeLookupGridBuilder =
            "grid://IExternalJobReferenceTypeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of previous document classess. For filtering and lookup implemented most
        /// recent jumbo BO Previous Document Class Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityPreviousDocumentClassLookupGridBuilder =
            "grid://IPreviousDocumentClassLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of previous document types. For filtering and lookup implemented most
        /// recent jumbo BO Previous Document Types Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityPreviousDocumentTypeLookupGridBuilder =
            "grid://IPreviousDocumentTypeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of IATA UN Locations. For filtering and lookup implemented most
        /// recent jumbo BO IATA UN Locations Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityIataUnLocationLookupGridBuilder =
            "grid://IUnlocationIataLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of Ocean UN Locations. For filtering and lookup implemented most
        /// recent jumbo BO Ocean UN Locations Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityOceanUnLocationLookupGridBuilder =
            "grid://IUnlocationOceanLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of QUASALIX Supervisin Offices. For filtering and lookup implemented most
        /// recent jumbo BO QUASALIX Supervising Offices Lookup feature 1.2.6.
        /// </summary>
        public const string SequoiaEntityQuasalixSupervisingOfficeLookupGridBuilder =
            "grid://IQuasalixSupervisingOfficeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of IChargeCodeLookup.
        /// </summary>
        public const string SequoiaEntityChargeCodeLookupGridBuilderName = "grid://IChargeCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of IJobCostingVatCodeLookup.
        /// </summary>
        public const string SequoiaEntityJobCostingVatCodeLookupGridBuilderName = "grid://IJobCostingVatCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of ITaxOverrideCodeLookup.
        /// </summary>
        public const string SequoiaEntityTaxOverrideCodeLookupGridBuilder =
            "grid://ITaxOverrideCodeLookupSequoiaEntityLookupGrid";

        /// <summary>
        /// Name of the grid builder used to generate grid that displays 
        /// list of IShedLookup.
        /// </summary>
        public const string SequoiaEntityShedLookupGridBuilder =
            "grid://IShedLookupSequoiaEntityLookupGrid";

        public const string AdditionalProcedureCodeLookupGridBuilderName = "grid://additionalProcedureCodeLookupGridBuilder";

        public const string AdditionsDeductionsLookupGridBuilderName = "grid://additionsDeductionsLookupGridBuilder";

        public const string AiStatementCodeLookupGridBuilderName = "grid://aiStatementCodeLookupGridBuilder";

        public const string AuthorisationHolderTypeLookupGridBuilderName = "grid://authorisationHolderTypeLookupGridBuilder";

        public const string DocumentCodeLookupGridBuilderName = "grid://documentCodeLookupGridBuilder";

        public const string DocumentStatusLookupGridBuilderName = "grid://documentStatusLookupGridBuilder";

        public const string ProcedureCodeLookupGridBuilderName = "grid://procedureCodeLookupGridBuilder";

        public const string MeasurementUnitLookupGridBuilderName = "grid://cdsMeasurementUnitLookupGridBuilder";

        public const string CountryLookupGridBuilderName = "grid://cdsCountryLookupGridBuilder";

        public const string DeliveryTermsLookupGridBuilderName = "grid://deliveryTermsLookupGridBuilder";

        public const string UnLocodeLookupGridBuilderName = "grid://deliveryTermsUnLocodeLookupGridBuilder";

        public const string FiscalReferenceRoleLookupGridBuilderName = "grid://FiscalReferenceRoleLookupGridBuilder";

        public const string GuaranteeTypeLookupGridBuilderName = "grid://guaranteeTypeLookupGridBuilder";

        public const string CurrencyLookupGridBuilderName = "grid://currencyLookupGridBuilder";

        public const string MethodOfPaymentLookupGridBuilderName = "grid://cdsMethodOfPaymentLookupGridBuilder";

        public const string PackageTypeLookupGridBuilderName = "grid://packageTypeLookupGridBuilder";

        public const string PreferenceLookupGridBuilderName = "grid://cdsPreferenceLookupGridBuilder";

        public const string PreviousDocumentCategoryLookupGridBuilderName = "grid://previousDocumentCategoryLookupGridBuilder";

        public const string PreviousDocumentTypeLookupGridBuilderName = "grid://previousDocumentTypeLookupGridBuilder";

        public const string SupplyChainActorRoleLookupGridBuilderName = "grid://supplyChainActorRoleLookupGridBuilder";

        public const string TaxTypeLookupGridBuilderName = "grid://cdsTaxTypeLookupGridBuilder";

        public const string IataPortCodeUnLocationLookupGridBuilderName = "grid://cdsIataPortCodeUnLocationLookupGridBuilder";

        public const string ReferenceSearchGridBuilder =
            "grid://referenceSearchGridBuilder";
        
        public const string AccountLookupGridBuilderName = "grid://AccountLookupGridBuilder";

        public const string ValuationMethodLookupGridBuilderName = "grid://ValuationMethodLookupGridBuilder";

        public const string NatureOfTransactionLookupGridBuilderName = "grid://NatureOfTransactionLookupGridBuilder";

        public const string LoggedInUserGridBuilderName = "grid://LoggedInUserGridBuilder";

        public const string LoggedInUsersGridBuilder = "grid://LoggedInUsersGrid";
        
        public const string SupervisingAndPresentationOfficeLookupGridBuilderName = "grid://supervisingAndPresentationOfficeLookupGridBuilderName";

        public const string HeliosCountryGroupLookupGridBuilderName = "grid://heliosCountryGroupLookupGridBuilder";

        public const string CustomsOfficeOfExitLookupGridBuilderName = "grid://customsOfficeOfExitGridBuilder";

        internal const string SafetyAndSecurityDocumentCodeLookupGridBuilderName = "grid://safetyAndSecurityDocumentCodeLookupGridBuilder";
        
        internal const string SafetyAndSecuritySpecialMentionsCodeLookupGridBuilderName = "grid://safetyAndSecuritySpecialMentionsCodeLookupGridBuilder";

        internal static string ConsolidationAddShipmentGridBuilderName = "grid://addShipmentToConsolidationList";

        internal static string ConsolidationAddShipmentRoadExportGridBuilderName = "grid://addShipmentRoadExportToConsolidationList";

        internal static string ConsolidationAddShipmentFromJobGridBuilderName =
            "grid://addAirExportShipmentToConsolidationFromJob";

        internal static string ShipmentAddJobsGridBuilderName = "grid://addJobToShipmentList";

        internal static string ShipmentEditorJobListGridBuilderName = "grid://shipmentEditor//jobList";

        internal static string ShipmentListGridBuilderName = "grid://shipmentList";

        internal static string CtcTransportDocumentTypeLookupGridBuilderName = "grid://ctcDeclarationTransportDocumentTypeLookupGridBuilder";

        internal static string UnassignedJobsGridBuilderName = "grid://unassignedJobs";

        internal static string CtcDeclarationHouseItemPreviousDocumentsMeasurementUnitLookupGridBuilderName = "grid://ctcDeclarationHouseItemPreviousDocumentsMeasurementUnitLookupGridBuilder";

        internal static string CtcDeclarationPreviousDocumentTypeLookupGridBuilderName = "grid://ctcDeclarationPreviousDocumentPreviousDocumentTypeLookupGridBuilder";

        internal static string CtcDeclarationSupportingDocumentsTypeLookupGridBuilderName = "grid://ctcDeclarationSupportingDocumentsTypeLookupGridBuilderName";

        internal static string CtcDeclarationAdditionalInformationCodeLookupGridBuilderName = "grid://ctcDeclarationAdditionalInformationCodeLookupGridBuilder";

        internal static string CtcDeclarationAdditionalReferenceTypeLookupGridBuilderName = "grid://ctcDeclarationAdditionalReferenceTypeLookupGridBuilder";

        internal static string CtcTransportMeansTypeGridBuilderName = "grid://ctcTransportMeansTypeGridBuilder";

        internal static string CtcDeclarationSupplyChainActorRoleLookupGridBuilderName = "grid://ctcDeclarationSupplyChainActorRoleLookupGridBuilderName";

        internal static string CtcRoutingCountriesCountryCodeLookupGridBuilderName = "grid://ctcRoutingCountriesCountryCodeLookupGridBuilder";

        internal static string CtcDispatchCountryCodeLookupGridBuilderName = "grid://ctcDispatchCountryCodeLookupGridBuilder";

        internal static string CtcDestinationCountryCodeLookupGridBuilderName = "grid://ctcDestinationCountryCodeLookupGridBuilder";

        internal static string CtcCustomsOfficeTransitExitLookupGridBuilderName = "grid://ctcCustomsOfficeTransitExitLookupGridBuilder";

        internal static string CtcDeclarationUnDangerousGoodsCodeLookupGridBuilderName = "grid://ctcDeclarationUnDangerousGoodsCodeLookupGridBuilder";

        internal static string CtcCustomsOfficeTransitLookupGridBuilderName = "grid://ctcCustomsOfficeTransitLookupGridBuilder";

        internal static string CtcGuaranteeTypeLookupGridBuilderName = "grid://ctcGuaranteeTypeLookupGridBuilder";

        internal static string CtcGuaranteeCurrencyLookupGridBuilderName = "grid://ctcGuaranteeCurrencyLookupGridBuilder";
        
        internal static string CtcOfficeOfDepartureLookupGridBuilderName = "grid://ctcOfficeOfDepartureLookupGridBuilderName";

        internal static string CtcPreviousDocumentPackageKindLookupGridBuilderName = "grid://ctcPreviousDocumentPackageKindLookupGridBuilder";

        internal static string CtcPackageKindLookupGridBuilderName = "grid://ctcPackageKindLookupGridBuilder";

        internal static string CtcAuthorisationTypeLookupGridBuilderName = "grid://ctcAuthorisationTypeLookupGridBuilder";

        internal static string CtcAuthorisationTypeDestinationLookupGridBuilderName = "grid://ctcAuthorisationTypeDestinationLookupGridBuilderName";

        internal static string CtcActiveBorderTransportCustomsOfficeLookupGridBuilderName = "grid://ctcActiveBorderTransportCustomsOfficeLookupGridBuilder";

        internal static string CtcCustomsOfficeOfDestinationLookupGridBuilderName = "grid://ctcCustomsOfficeOfDestinationLookupGridBuilder";

        internal static string SafetyAndSecurityCustomsOfficeFirstArrivalGridBuilderName = "grid://safetyAndSecurityCustomsOfficeFirstArrivalGridBuilder";
    }
}
