/*
 * Declares the WCF service contract through which clients fetch reference lists, with one
 * request-reply operation for each kind of list. Each operation takes a single request object and
 * returns its own response object, both from the LookupService DataContracts namespace imported
 * below. The interface fixes only the shape of the messages; building each list is left to the
 * class that implements it. A host exposes each method as an endpoint operation, and client
 * proxies built from this contract reuse the same operation and type names. Those names therefore
 * have to match on server and client, and renaming any of them changes what clients send.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts
{
    /// <summary>
    /// ServiceContract sets no Name or Namespace, so WCF names the contract after the interface and
    /// uses its default namespace. Both parts go into every operation's SOAP action, so renaming
    /// the interface or adding a Namespace changes each action that existing clients send. No
    /// SessionMode or CallbackContract is set, so calls use the default Allowed session mode and
    /// the binding decides whether a session exists.
    /// </summary>
    [ServiceContract]
    public interface ILookupService
    {
        /// <summary>
        /// IsOneWay = false is WCF's default and is stated on every operation in this contract. It
        /// makes each call request-reply: the client waits until it gets the response object or a
        /// fault. WCF requires one-way operations to return void, so setting true on any of these
        /// methods would make loading the contract description fail, because each one returns a
        /// response type.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCountryLookupsResponse GetCountryLookups(GetCountryLookupsRequest request);

        /// <summary>
        /// No Name is given on OperationContract, so each operation's wire name is the method name
        /// exactly as written. WCF refuses a contract in which two operations share a name. Adding
        /// an overload of an existing method therefore needs an explicit Name on one of them, or
        /// the host fails when it opens.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCountryGroupLookupsResponse GetCountryGroupLookups(GetCountryGroupLookupsRequest request);

        /// <summary>
        /// No FaultContract is declared on any operation here. An exception thrown by an
        /// implementation therefore reaches clients as an untyped FaultException, not as a typed
        /// detail. Declaring a typed fault means adding the attribute here and regenerating the
        /// client proxies.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCpcCodeLookupsResponse GetCpcCodeLookups(GetCpcCodeLookupsRequest request);

        /// <summary>
        /// GetCurrencyLookups and GetHeliosCurrencyCodeLookups further down are separate operations
        /// with separate request and response types. Clients choose one by name, and nothing in the
        /// contract links the two.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCurrencyLookupsResponse GetCurrencyLookups(GetCurrencyLookupsRequest request);

        /// <summary>
        /// GetCdsDocumentCodeLookups and GetCdsDocumentStatusLookups later in the interface are
        /// distinct operations with their own types. Changing a document code or status signature
        /// here leaves those operations as they are.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetDocumentCodeLookupsResponse GetDocumentCodeLookups(GetDocumentCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetDocumentStatusLookupsResponse GetDocumentStatusLookups(GetDocumentStatusLookupsRequest request);

        /// <summary>
        /// Duty rates and duty types are fetched by two separate calls. A client that needs both
        /// makes two round trips, because each operation returns only its own response type.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetDutyRateLookupsResponse GetDutyRateLookups(GetDutyRateLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetDutyTypeLookupsResponse GetDutyTypeLookups(GetDutyTypeLookupsRequest request);

        /// <summary>
        /// Package lists are spread over several operations: this one, GetCdsPackageTypeLookups,
        /// GetKindOfPackagesLookups and GetIcsKindOfPackagesLookups. Each has its own message
        /// types, so a change to one signature affects only the clients of that operation.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetPackageKindLookupsResponse GetPackageKindLookups(GetPackageKindLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetPreferenceCodeLookupsResponse GetPreferenceCodeLookups(GetPreferenceCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetValuationAdjustmentCodeLookupsResponse GetValuationAdjustmentCodeLookups(GetValuationAdjustmentCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetValuationMethodLookupsResponse GetValuationMethodLookups(GetValuationMethodLookupsRequest request);

        /// <summary>
        /// VAT rates here, tax rates via GetTaxRateLookups, and GetJobCostingVatCodeLookups are
        /// three independent operations. Editing one of these signatures leaves the others'
        /// messages unchanged.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetVatRateLookupsResponse GetVatRateLookups(GetVatRateLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIncoTermLookupsResponse GetIncoTermLookups(GetIncoTermLookupsRequest request);

        /// <summary>
        /// GetMessagingBadgesLookup further down is a separate operation with its own request and
        /// response types. It is not a variant of this one.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetBadgeLookupsResponse GetBadgeLookups(GetBadgeLookupsRequest request);

        /// <summary>
        /// GetIcsUnLocodeLookups is a separate operation with separate types. Each of the two is
        /// called by its own name.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetUnLocationLookupsResponse GetUnLocationLookups(GetUnLocationLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetSdcCodeLookupsResponse GetSdcCodeLookups(GetSdcCodeLookupsRequest request);

        /// <summary>
        /// GetOceanCarrierLookups is declared separately with its own types; carrier lists for the
        /// two transport kinds come from different calls.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetAirCarrierLookupsResponse GetAirCarrierLookups(GetAirCarrierLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetAgentLookupsResponse GetAgentLookups(GetAgentLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetShedLookupsResponse GetShedLookups(GetShedLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCustomsStatusLookupsResponse GetCustomsStatusLookups(GetCustomsStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetDeclarationTypeLookupsResponse GetDeclarationTypeLookups(GetDeclarationTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetEntryRouteLookupsResponse GetEntryRouteLookups(GetEntryRouteLookupsRequest request);

        /// <summary>
        /// Transport mode lists also come from GetCtcTransportModeCodeLookups,
        /// GetSafetyAndSecurityTransportModeLookups and GetIcsTransportModeLookups. Each has its
        /// own message pair, so callers must use the operation that matches the declaration family
        /// they fill in.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetTransportModeLookupsResponse GetTransportModeLookups(GetTransportModeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetRepresentationLookupsResponse GetRepresentationLookups(GetRepresentationLookupsRequest request);

        /// <summary>
        /// Customs office lists are offered by several separate operations. These include this one,
        /// GetCustomsOfficeLookups, GetQuasalixSupervisingOfficeLookups, the Ctc transit, departure
        /// and destination office calls, GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups and
        /// GetIcsCustomsOfficeOfFirstEntryLookups. None of them shares types with another.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetEuCustomsOfficeLookupsResponse GetEuCustomsOfficeLookups(GetEuCustomsOfficeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetStatusOfExportEntryLookupsResponse GetStatusOfExportEntryLookups(GetStatusOfExportEntryLookupsRequest request);

        /// <summary>
        /// The wire name is the method name GetAiStatementCodesLookups, while both message types
        /// use the form AiStatementCode. Clients call the operation by the method name, so a search
        /// for the type names finds this line but not the operation name clients use.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetAiStatementCodeLookupsResponse GetAiStatementCodesLookups(GetAiStatementCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetExternalJobReferenceTypeLookupsResponse GetExternalJobReferenceTypeLookups(GetExternalJobReferenceTypeLookupsRequest request);

        /// <summary>
        /// GetJobCostingExchangeRateLookups further down is a second, independent exchange-rate
        /// operation. Its request and response types use the singular Lookup form.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetExchangeRateLookupsResponse GetExchangeRateLookups(GetExchangeRateLookupsRequest request);

        /// <summary>
        /// Previous-document lists are split by family: class and type here, plus the Ncts, Cds
        /// (type and category) and Ctc (type, measurement unit and export type) operations below.
        /// Each pair of types stands alone.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetPreviousDocumentClassLookupsResponse GetPreviousDocumentClassLookups(GetPreviousDocumentClassLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetPreviousDocumentTypeLookupsResponse GetPreviousDocumentTypeLookups(GetPreviousDocumentTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetProductCodeLookupsResponse GetProductCodeLookups(GetProductCodeLookupsRequest request);

        /// <summary>
        /// Account and account-contact lists come from two separate calls. A client that wants
        /// contacts for an account needs the second operation, since this response type is the only
        /// thing returned here.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetAccountLookupsResponse GetAccountLookups(GetAccountLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetAccountContactLookupsResponse GetAccountContactLookups(GetAccountContactLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetWarehousePremisesLookupsResponse GetWarehousePremisesLookups(GetWarehousePremisesLookupsRequest request);

        /// <summary>
        /// The method name uses Authorisation, the response type uses Authorisations, and the
        /// request type uses Authorisation. The operation is exposed as
        /// GetWarehouseAuthorisationLookups, and each type name must match its class in the
        /// DataContracts namespace exactly.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetWarehouseAuthorisationsLookupsResponse GetWarehouseAuthorisationLookups(GetWarehouseAuthorisationLookupsRequest request);

        /// <summary>
        /// Exposed as GetWarehouseSiteLookups, while the response type is named with Sites and the
        /// request with Site. Renaming either class means updating this signature and any generated
        /// client proxies.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetWarehouseSitesLookupsResponse GetWarehouseSiteLookups(GetWarehouseSiteLookupsRequest request);

        /// <summary>
        /// Shipment type, category and state are three operations with separate messages, returned
        /// by three separate calls.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetShipmentTypeLookupsResponse GetShipmentTypeLookups(GetShipmentTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetShipmentCategoryLookupsResponse GetShipmentCategoryLookups(GetShipmentCategoryLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetShipmentStateLookupsResponse GetShipmentStateLookups(GetShipmentStateLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCommunityTransitLookupsResponse GetCommunityTransitLookups(GetCommunityTransitLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetTaxRateLookupsResponse GetTaxRateLookups(GetTaxRateLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetTaxTypeLookupsResponse GetTaxTypeLookups(GetTaxTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetTaxOverrideCodeLookupsResponse GetTaxOverrideCodeLookups(GetTaxOverrideCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetMethodOfPaymentLookupsResponse GetMethodOfPaymentLookups(GetMethodOfPaymentLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetTaxPaymentMethodLookupsResponse GetTaxPaymentMethodLookups(GetTaxPaymentMethodLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetDanPrefixLookupsResponse GetDanPrefixLookups(GetDanPrefixLookupsRequest request);

        /// <summary>
        /// This Quasalix-prefixed operation and GetInventoryLinkedExportQuasalixErrorCodeLookups at
        /// the end of the contract are the only members carrying that prefix. Each has its own
        /// types.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetQuasalixSupervisingOfficeLookupsResponse GetQuasalixSupervisingOfficeLookups(GetQuasalixSupervisingOfficeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetSubDivisionLookupsResponse GetSubDivisionLookups(GetSubDivisionLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetFecInstructionLookupsResponse GetFecInstructionLookups(GetFecInstructionLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetStockRemovalStateLookupsResponse GetStockRemovalStateLookups(GetStockRemovalStateLookupsRequest request);

        /// <summary>
        /// The Cpc measure group, type, process code and relief-allowed lookups sit next to one
        /// another, but each is an independent operation. GetCpcCodeLookups near the top is
        /// separate again.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCpcMeasureGroupLookupsResponse GetCpcMeasureGroupLookups(GetCpcMeasureGroupLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCpcMeasureTypeLookupsResponse GetCpcMeasureTypeLookups(GetCpcMeasureTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetMeasureProcessCodeLookupsResponse GetMeasureProcessCodeLookups(GetMeasureProcessCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCpcMeasureReliefAllowedLookupsResponse GetCpcMeasureReliefAllowedLookups(GetCpcMeasureReliefAllowedLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetStockRecordEventTypeLookupsResponse GetStockRecordEventTypeLookups(GetStockRecordEventTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetOceanCarrierLookupsResponse GetOceanCarrierLookups(GetOceanCarrierLookupsRequest request);

        /// <summary>
        /// Consolidation state, type and category each have their own operation and message pair.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetConsolidationStateLookupsResponse GetConsolidationStateLookups(GetConsolidationStateLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetConsolidationTypeLookupsResponse GetConsolidationTypeLookups(GetConsolidationTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetConsolidationCategoryLookupsResponse GetConsolidationCategoryLookups(GetConsolidationCategoryLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetAirWaybillStatusLookupsResponse GetAirWaybillStatusLookups(GetAirWaybillStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetFwbStatusLookupsResponse GetFwbStatusLookups(GetFwbStatusLookupsRequest request);

        /// <summary>
        /// The Iata special handling, other charge and other charge maintenance lookups are
        /// separate operations. The maintenance variant has distinct request and response types
        /// from the plain other-charge call.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetIataSpecialHandlingCodeLookupsResponse GetIataSpecialHandlingCodeLookups(GetIataSpecialHandlingCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIataOtherChargeCodeLookupsResponse GetIataOtherChargeCodeLookups(GetIataOtherChargeCodeLookupsRequest request);

        /// <summary>
        /// The wire name is GetMessagingBadgesLookup, singular at the end and with Badges in the
        /// middle, while the types use MessagingBadgeLookups. It is a different operation from
        /// GetBadgeLookups, and clients have to use this exact spelling.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetMessagingBadgeLookupsResponse GetMessagingBadgesLookup(GetMessagingBadgeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIataOtherChargeCodeMaintenanceLookupsResponse GetIataOtherChargeCodeMaintenanceLookups(GetIataOtherChargeCodeMaintenanceLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetConsignmentSecurityDeclarationStatusLookupsResponse GetConsignmentSecurityDeclarationStatusLookups(GetConsignmentSecurityDeclarationStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetExemptionCodeLookupsResponse GetExemptionCodeLookups(GetExemptionCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetScreeningMethodLookupsResponse GetScreeningMethodLookups(GetScreeningMethodLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetRegulatedEntityCategoryLookupsResponse GetRegulatedEntityCategoryLookups(GetRegulatedEntityCategoryLookupsRequest request);

        /// <summary>
        /// The Ncts-prefixed lookups start here and continue through GetNctsStatusLookups and
        /// GetNctsArrivalStatusLookups further down. Each has its own Ncts-named message types and
        /// does not share them with similarly named non-Ncts operations such as
        /// GetDeclarationTypeLookups.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetNctsControlResultCodeLookupsResponse GetNctsControlResultCodeLookups(GetNctsControlResultCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetNctsDeclarationTypeLookupsResponse GetNctsDeclarationTypeLookups(GetNctsDeclarationTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetNctsGuaranteeTypeLookupsResponse GetNctsGuaranteeTypeLookups(GetNctsGuaranteeTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetNctsPreviousDocumentTypeLookupsResponse GetNctsPreviousDocumentTypeLookups(GetNctsPreviousDocumentTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetNctsProcedureTypeLookupsResponse GetNctsProcedureTypeLookups(GetNctsProcedureTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetNctsProducedDocumentCodeLookupsResponse GetNctsProducedDocumentCodeLookups(GetNctsProducedDocumentCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetNctsSpecialMentionCodeLookupsResponse GetNctsSpecialMentionCodeLookups(GetNctsSpecialMentionCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetNctsSpecificCircumstanceIndicatorLookupsResponse GetNctsSpecificCircumstanceIndicatorLookups(GetNctsSpecificCircumstanceIndicatorLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetDepStateLookupsResponse GetDepStateLookups(GetDepStateLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsCodeLookupsResponse GetIcsCodeLookups(GetIcsCodeLookupsRequest request);

        /// <summary>
        /// The JobCosting-related lookups run from here through GetJobCostingExchangeRateLookups.
        /// They include status, VAT code, terms of payment, charge code and accounting system
        /// lists, each fetched by its own call.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetJobCostingStatusLookupsResponse GetJobCostingStatusLookups(GetJobCostingStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetAccrualStatusLookupsResponse GetAccrualStatusLookups(GetAccrualStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetSaleStatusLookupsResponse GetSaleStatusLookups(GetSaleStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetJobCostingVatCodeLookupsResponse GetJobCostingVatCodeLookups(GetJobCostingVatCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetAirWaybillTextLookupsResponse GetAirWaybillTextLookups(GetAirWaybillTextLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetJobCostingSalesInvoiceStatusLookupsResponse GetJobCostingSalesInvoiceStatusLookups(GetJobCostingSalesInvoiceStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetJobCostingTermsOfPaymentLookupsResponse GetJobCostingTermsOfPaymentLookups(GetJobCostingTermsOfPaymentLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetJobCostingChargeCodeLookupsResponse GetJobCostingChargeCodeLookups(GetJobCostingChargeCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetPurchaseInvoiceStatusLookupsResponse GetPurchaseInvoiceStatusLookups(GetPurchaseInvoiceStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetActualCostStatusLookupsResponse GetActualCostStatusLookups(GetActualCostStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetTransferBatchStatusLookupsResponse GetTransferBatchStatusLookups(GetTransferBatchStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetAccountingSystemLookupsResponse GetAccountingSystemLookups(GetAccountingSystemLookupsRequest request);

        /// <summary>
        /// From here on, some request and response types use the singular Lookup form (for example
        /// GetMovementGuaranteeStatusLookupRequest) while the method names keep Lookups. Signatures
        /// must use the type names exactly as the classes are declared.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetMovementGuaranteeStatusLookupResponse GetMovementGuaranteeStatusLookups(GetMovementGuaranteeStatusLookupRequest request);

        [OperationContract(IsOneWay = false)]
        GetJobCostingExchangeRateLookupResponse GetJobCostingExchangeRateLookups(GetJobCostingExchangeRateLookupRequest request);

        [OperationContract(IsOneWay = false)]
        GetNctsStatusLookupResponse GetNctsStatusLookups(GetNctsStatusLookupRequest request);

        [OperationContract(IsOneWay = false)]
        GetVehicleRegistrationLookupResponse GetVehicleRegistrationLookups(GetVehicleRegistrationLookupRequest request);

        /// <summary>
        /// The Cds-prefixed operations start here and run mostly without a break to
        /// GetCdsSupervisingAndPresentationOfficeLookup. GetCdsDeclarationItemFavouriteLookups and
        /// GetCdsDeclarationDataElementNameLookups appear later.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCdsInternalDeclarationTypeLookupsResponse GetCdsInternalDeclarationTypeLookups(GetCdsInternalDeclarationTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsDeclarationTypeLookupsResponse GetCdsDeclarationTypeLookups(GetCdsDeclarationTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsDeclarationStatusLookupsResponse GetCdsDeclarationStatusLookups(GetCdsDeclarationStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsPackageTypeLookupsResponse GetCdsPackageTypeLookups(GetCdsPackageTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsAuthorisationHolderTypeLookupsResponse GetCdsAuthorisationHolderTypeLookups(GetCdsAuthorisationHolderTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsPreviousDocumentTypeLookupsResponse GetCdsPreviousDocumentTypeLookups(GetCdsPreviousDocumentTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsProcedureCodeLookupsResponse GetCdsProcedureCodeLookups(GetCdsProcedureCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsProcedureAdditionalCodeLookupsResponse GetCdsProcedureAdditionalCodeLookups(GetCdsProcedureAdditionalCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsPreviousDocumentCategoryLookupsResponse GetCdsPreviousDocumentCategoryLookups(GetCdsPreviousDocumentCategoryLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsDeliveryTermLookupsResponse GetCdsDeliveryTermLookups(GetCdsDeliveryTermLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsGuaranteeTypeLookupResponse GetCdsGuaranteeTypeLookups(GetCdsGuaranteeTypeLookupRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsDocumentStatusLookupsResponse GetCdsDocumentStatusLookups(GetCdsDocumentStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsDocumentCodeLookupsResponse GetCdsDocumentCodeLookups(GetCdsDocumentCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsAiStatementCodeLookupsResponse GetCdsAiStatementCodeLookups(GetCdsAiStatementCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsPreferenceLookupsResponse GetCdsPreferenceLookups(GetCdsPreferenceLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsTaxTypeLookupsResponse GetCdsTaxTypeLookups(GetCdsTaxTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsMethodOfPaymentLookupsResponse GetCdsMethodOfPaymentLookups(GetCdsMethodOfPaymentLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsSupplyChainActorRoleLookupsResponse GetCdsSupplyChainActorRoleLookups(GetCdsSupplyChainActorRoleLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsFiscalReferenceRoleLookupsResponse GetCdsFiscalReferenceRoleLookups(GetCdsFiscalReferenceRoleLookupsRequest request);

        /// <summary>
        /// The request type is declared as GetCdsMeasurementUnitLookupsResquest, and this signature
        /// has to match that class name. Renaming the class means changing this line and
        /// regenerating client proxies, since the type name is also used when serialising the
        /// request.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCdsMeasurementUnitLookupsResponse GetCdsMeasurementUnitLookups(GetCdsMeasurementUnitLookupsResquest request);

        [OperationContract(IsOneWay = false)]
        GetCdsGoodsLocationLookupsResponse GetCdsGoodsLocationLookups(GetCdsGoodsLocationLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsAdditionDeductionLookupsResponse GetCdsAdditionDeductionLookups(GetCdsAdditionDeductionLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsCommodityAdditionalCodeLookupsResponse GetCdsCommodityAdditionalCodeLookups(GetCdsCommodityAdditionalCodeLookupsRequest request);

        /// <summary>
        /// This operation and GetCtcValidationRules have no Lookups suffix, unlike the
        /// SafetyAndSecurity and Ics validation-rule operations further down. Each family's rules
        /// come from its own call with its own message types.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCdsDeclarationValidationRulesResponse GetCdsDeclarationValidationRules(GetCdsDeclarationValidationRulesRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsValuationMethodLookupsResponse GetCdsValuationMethodLookups(GetCdsValuationMethodLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsNatureOfTransactionLookupsResponse GetCdsNatureOfTransactionLookups(GetCdsNatureOfTransactionLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsRepresentationLookupResponse GetCdsRepresentationLookups(GetCdsRepresentationLookupRequest request);

        [OperationContract(IsOneWay = false)]
        GetDistributedClientSettingLookupResponse GetDistributedClientSettingLookups(GetDistributedClientSettingLookupRequest request);

        [OperationContract(IsOneWay = false)]
        GetNctsArrivalStatusLookupResponse GetNctsArrivalStatusLookups(GetNctsArrivalStatusLookupRequest request);

        /// <summary>
        /// Declaration templates have one Cds operation here and one Ics operation near the end.
        /// Neither shares types with the other.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCdsDeclarationTemplateLookupResponse GetCdsDeclarationTemplateLookups(GetCdsDeclarationTemplateLookupRequest request);

        /// <summary>
        /// The method name ends in singular Lookup, so the operation is exposed as
        /// GetCdsSupervisingAndPresentationOfficeLookup. A client using a Lookups form of the name
        /// would not match any operation.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCdsSupervisingAndPresentationOfficeLookupResponse GetCdsSupervisingAndPresentationOfficeLookup(GetCdsSupervisingAndPresentationOfficeLookupRequest request);

        /// <summary>
        /// This operation and GetHeliosCurrencyCodeLookups are the two Helios-prefixed members.
        /// Both are independent of the plain country-group and currency operations above.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetHeliosCountryGroupLookupsResponse GetHeliosCountryGroupLookups(GetHeliosCountryGroupLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCdsDeclarationItemFavouriteLookupsResponse GetCdsDeclarationItemFavouriteLookups(GetCdsDeclarationItemFavouriteLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCustomsOfficeLookupsResponse GetCustomsOfficeLookups(GetCustomsOfficeLookupsRequest request);

        /// <summary>
        /// The Ctc-prefixed operations start here and run to
        /// GetCtcPreviousDocumentExportTypeLookups. Several general-looking names, such as
        /// GetOfficeOfDestinationLookups and GetKindOfPackagesLookups, are interleaved with them.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCtcDeclarationTypeLookupsResponse GetCtcDeclarationTypeLookups(GetCtcDeclarationTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcDeclarationTypeItemLookupsResponse GetCtcDeclarationTypeItemLookups(GetCtcDeclarationTypeItemLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetMeansOfTransportTypeLookupsResponse GetMeansOfTransportTypeLookups(GetMeansOfTransportTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcDeclarationTypeSecurityLookupsResponse GetCtcDeclarationTypeSecurityLookups(GetCtcDeclarationTypeSecurityLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcSpecificCircumstanceIndicatorCodeLookupsResponse GetCtcSpecificCircumstanceIndicatorCodeLookups(GetCtcSpecificCircumstanceIndicatorCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcCustomsOfficeTransitExitLookupsResponse GetCtcCustomsOfficeTransitExitLookups(GetCtcCustomsOfficeTransitExitLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcCustomsOfficeTransitLookupsResponse GetCtcCustomsOfficeTransitLookups(GetCtcCustomsOfficeTransitLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcGuaranteeTypeLookupsResponse GetCtcGuaranteeTypeLookups(GetCtcGuaranteeTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcAuthorisationTypeDepartureLookupsResponse GetCtcAuthorisationTypeDepartureLookups(GetCtcAuthorisationTypeDepartureLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetHeliosCurrencyCodeLookupsResponse GetHeliosCurrencyCodeLookups(GetHeliosCurrencyCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetOfficeOfDestinationLookupsResponse GetOfficeOfDestinationLookups(GetOfficeOfDestinationLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetDispatchCountryLookupsResponse GetDispatchCountryLookups(GetDispatchCountryLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetDestinationCountryLookupsResponse GetDestinationCountryLookups(GetDestinationCountryLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetKindOfPackagesLookupsResponse GetKindOfPackagesLookups(GetKindOfPackagesLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcTransportModeCodeLookupsResponse GetCtcTransportModeCodeLookups(GetCtcTransportModeCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcTransportChargesMethodOfPaymentLookupsResponse GetCtcTransportChargesMethodOfPaymentLookups(GetCtcTransportChargesMethodOfPaymentLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcOfficeOfDepartureLookupsResponse GetCtcOfficeOfDepartureLookups(GetCtcOfficeOfDepartureLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcQualifierOfTheIdentificationLookupsResponse GetCtcQualifierOfTheIdentificationLookups(GetCtcQualifierOfTheIdentificationLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcRepresentativeStatusCodeLookupsResponse GetCtcRepresentativeStatusCodeLookups(GetCtcRepresentativeStatusCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcTypeOfLocationLookupsResponse GetCtcTypeOfLocationLookups(GetCtcTypeOfLocationLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcDataElementConditionLookupsResponse GetCtcDataElementConditionLookups(GetCtcDataElementConditionLookupsRequest request);

        /// <summary>
        /// Returns a rules response, not a lookup list, through the same request-reply pattern.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCtcValidationRulesResponse GetCtcValidationRules(GetCtcValidationRulesRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcStatusLookupsResponse GetCtcStatusLookups(GetCtcStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcNotificationTypeLookupsResponse GetCtcNotificationTypeLookups(GetCtcNotificationTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcPreviousDocumentTypeLookupsResponse GetCtcPreviousDocumentTypeLookups(GetCtcPreviousDocumentTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcPreviousDocumentMeasurementUnitLookupResponse GetCtcPreviousDocumentMeasurementUnitLookups(GetCtcPreviousDocumentMeasurementUnitLookupRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcSupportingDocumentTypeLookupsResponse GetCtcSupportingDocumentTypeLookups(GetCtcSupportingDocumentTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcAdditionalInformationCodeLookupsResponse GetCtcAdditionalInformationCodeLookups(GetCtcAdditionalInformationCodeLookupsRequest request);

        /// <summary>
        /// The parameter here is called lookupRequest, not request. When a parameter's type is a
        /// data contract rather than a message contract, WCF uses the parameter name as an element
        /// name inside the request body. Renaming it could then change the message that existing
        /// clients must send.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCtcAdditionalReferenceTypeLookupResponse GetCtcAdditionalReferenceTypeLookups(GetCtcAdditionalReferenceTypeLookupRequest lookupRequest);

        [OperationContract(IsOneWay = false)]
        GetCtcTransportDocumentTypeLookupsResponse GetCtcTransportDocumentTypeLookups(GetCtcTransportDocumentTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcSupplyChainActorRoleLookupsResponse GetCtcSupplyChainActorRoleLookups(GetCtcSupplyChainActorRoleLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcCountryCodeLookupsResponse GetCtcCountryCodeLookups(GetCtcCountryCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcTransportMeansTypeLookupResponse GetCtcTransportMeansTypeLookups(GetCtcTransportMeansTypeLookupRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcUnDangerousGoodsCodeLookupsResponse GetCtcUnDangerousGoodsCodeLookups(GetCtcUnDangerousGoodsCodeLookupsRequest request);

        /// <summary>
        /// Uses Cds types although it sits among the Ctc operations. Where a method is declared in
        /// the interface has no effect on how WCF dispatches it.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetCdsDeclarationDataElementNameLookupResponse GetCdsDeclarationDataElementNameLookups(GetCdsDeclarationDataElementNameLookupRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcAuthorisationTypeDestinationLookupsResponse GetCtcAuthorisationTypeDestinationLookups(GetCtcAuthorisationTypeDestinationLookupsRequest request);

        /// <summary>
        /// The SafetyAndSecurity-prefixed operations run from here to
        /// GetSafetyAndSecuritySpecialMentionsLookups. They cover statuses, circumstance types,
        /// transport modes, validation rules, offices of first arrival, documents and special
        /// mentions.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetSafetyAndSecurityDeclarationStatusLookupsResponse GetSafetyAndSecurityDeclarationStatusLookups(GetSafetyAndSecurityDeclarationStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetSafetyAndSecuritySpecificCircumstanceTypeLookupsResponse GetSafetyAndSecuritySpecificCircumstanceTypeLookups(GetSafetyAndSecuritySpecificCircumstanceTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetSafetyAndSecurityTransportModeLookupsResponse GetSafetyAndSecurityTransportModeLookups(GetSafetyAndSecurityTransportModeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetSafetyAndSecurityDeclarationValidationRuleLookupsResponse GetSafetyAndSecurityDeclarationValidationRuleLookups(GetSafetyAndSecurityDeclarationValidationRuleLookupsRequest request);

        /// <summary>
        /// The parameter is named lookupsRequest. As with other parameters, that name may appear in
        /// the request body when the type is not a message contract, so it should be kept as it
        /// stands.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookupsResponse GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups(GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookupsRequest lookupsRequest);

        [OperationContract(IsOneWay = false)]
        GetSafetyAndSecurityDocumentCertificateLookupsResponse GetSafetyAndSecurityDocumentCertificateLookups(GetSafetyAndSecurityDocumentCertificateLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetSafetyAndSecuritySpecialMentionsLookupsResponse GetSafetyAndSecuritySpecialMentionsLookups(GetSafetyAndSecuritySpecialMentionsLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetCtcPreviousDocumentExportTypeLookupsResponse GetCtcPreviousDocumentExportTypeLookups(GetCtcPreviousDocumentExportTypeLookupsRequest request);

        /// <summary>
        /// The Ics-prefixed operations run from here to GetIcsDeclarationTemplateLookups.
        /// GetIcsCodeLookups appears earlier and is a separate operation with its own types.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetIcsDeclarationStatusLookupsResponse GetIcsDeclarationStatusLookups(GetIcsDeclarationStatusLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsRepresentativeStatusCodeLookupsResponse GetIcsRepresentativeStatusCodeLookups(GetIcsRepresentativeStatusCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsTransportModeLookupsResponse GetIcsTransportModeLookups(GetIcsTransportModeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsUnLocodeLookupsResponse GetIcsUnLocodeLookups(GetIcsUnLocodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsTypeOfIdentificationOfMeansOfTransportLookupsResponse GetIcsTypeOfIdentificationOfMeansOfTransportLookups(GetIcsTypeOfIdentificationOfMeansOfTransportLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsTypeOfMeansOfTransportLookupsResponse GetIcsTypeOfMeansOfTransportLookups(GetIcsTypeOfMeansOfTransportLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsTransportChargesMethodOfPaymentLookupsResponse GetIcsTransportChargesMethodOfPaymentLookups(GetIcsTransportChargesMethodOfPaymentLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsTransportDocumentTypeLookupsResponse GetIcsTransportDocumentTypeLookups(GetIcsTransportDocumentTypeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsSpecificCircumstanceIndicatorLookupsResponse GetIcsSpecificCircumstanceIndicatorLookups(GetIcsSpecificCircumstanceIndicatorLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsCustomsOfficeOfFirstEntryLookupsResponse GetIcsCustomsOfficeOfFirstEntryLookups(GetIcsCustomsOfficeOfFirstEntryLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsDocumentTypeCommonLookupsResponse GetIcsDocumentTypeCommonLookups(GetIcsDocumentTypeCommonLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsKindOfPackagesLookupsResponse GetIcsKindOfPackagesLookups(GetIcsKindOfPackagesLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsUnDangerousGoodsCodeLookupsResponse GetIcsUnDangerousGoodsCodeLookups(GetIcsUnDangerousGoodsCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsAdditionalSupplyChainActorRoleCodeLookupsResponse GetIcsAdditionalSupplyChainActorRoleCodeLookups(GetIcsAdditionalSupplyChainActorRoleCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsAdditionalInformationCodeLookupsResponse GetIcsAdditionalInformationCodeLookups(GetIcsAdditionalInformationCodeLookupsRequest request);

        /// <summary>
        /// The full and subset lists of Ics additional information codes are two operations with
        /// different response types. A client chooses the list it wants by calling one or the
        /// other.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetIcsAdditionalInformationCodeSubsetLookupsResponse GetIcsAdditionalInformationCodeSubsetLookups(GetIcsAdditionalInformationCodeSubsetLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsDeclarationValidationRuleLookupsResponse GetIcsDeclarationValidationRuleLookups(GetIcsDeclarationValidationRuleLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsContainerSizeAndTypeIdentificationLookupsResponse GetIcsContainerSizeAndTypeIdentificationLookups(GetIcsContainerSizeAndTypeIdentificationLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsContainerSupplierTypeCodeLookupsResponse GetIcsContainerSupplierTypeCodeLookups(GetIcsContainerSupplierTypeCodeLookupsRequest request);

        [OperationContract(IsOneWay = false)]
        GetIcsContainerPackedStatusLookupsResponse GetIcsContainerPackedStatusLookups(GetIcsContainerPackedStatusLookupsRequest request);

        /// <summary>
        /// The request and response types use the singular Lookup form, while the method name keeps
        /// Lookups.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetIcsDeclarationTemplateLookupResponse GetIcsDeclarationTemplateLookups(GetIcsDeclarationTemplateLookupRequest request);

        /// <summary>
        /// This is the last operation in the contract. Any new method added to the interface must
        /// carry OperationContract too: WCF leaves out interface methods without that attribute, so
        /// such a method would be compiled but never exposed to clients.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        GetInventoryLinkedExportQuasalixErrorCodeLookupsResponse GetInventoryLinkedExportQuasalixErrorCodeLookups(GetInventoryLinkedExportQuasalixErrorCodeLookupsRequest request);
    }
}
