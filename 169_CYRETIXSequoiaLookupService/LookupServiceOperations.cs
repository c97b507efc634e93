/*
 * Exposes the lookup operations of ILookupService as a thin layer over query methods of the same
 * class. Every operation carries [OperationBehavior(TransactionScopeRequired = true)], so WCF runs
 * each call inside a transaction scope. Every operation except GetIcsUnLocodeLookups passes its
 * request unchanged to a single query method and returns that method's response object as is.
 * GetIcsUnLocodeLookups instead logs a debug line and builds its response from
 * m_HeliosLookupsDataProvider without reading the request. No operation checks its request here,
 * so null or malformed requests reach the query method unchanged.
 */
namespace CYRETIX.Sequoia.LookupService
{
    using System.ServiceModel;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

    /// <summary>
    /// The operations whose queries the other pieces of this class hold as private methods (the first commit has
    /// their public operations only in other versions, left out, or not at all): each hands the request on to its query.
    /// </summary>
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// With TransactionScopeRequired set, WCF wraps the method in a TransactionScope. A
        /// transaction flowed from the client is joined when the binding allows flow; otherwise a
        /// new one is created. TransactionAutoComplete is left at its default of true, so the scope
        /// completes when the method returns normally and aborts if an exception escapes. Any
        /// failure inside the query therefore rolls back its work in that transaction.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetTaxTypeLookupsResponse GetTaxTypeLookups(GetTaxTypeLookupsRequest request)
        {
            // The response object, null included, goes back to the caller exactly as
            // QueryTaxTypeLookups returns it. An exception it throws is not caught here, so it
            // leaves the method and aborts the transaction scope.
            return QueryTaxTypeLookups(request);
        }

        /// <summary>
        /// The attribute is set per operation, so an operation added to this class without it runs
        /// with no ambient transaction even though its neighbours have one.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetTaxOverrideCodeLookupsResponse GetTaxOverrideCodeLookups(GetTaxOverrideCodeLookupsRequest request)
        {
            // No argument is checked or transformed here; a null request is passed on to
            // QueryTaxOverrideCodeLookups as null.
            return QueryTaxOverrideCodeLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetMethodOfPaymentLookupsResponse GetMethodOfPaymentLookups(GetMethodOfPaymentLookupsRequest request)
        {
            // Whether an empty lookup set comes back as an empty collection or as null is decided
            // wholly by QueryMethodOfPaymentLookups; this layer adds nothing.
            return QueryMethodOfPaymentLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetTaxPaymentMethodLookupsResponse GetTaxPaymentMethodLookups(GetTaxPaymentMethodLookupsRequest request)
        {
            // Transaction.Current inside QueryTaxPaymentMethodLookups is the scope opened for this
            // operation. Any data access that enlists in that ambient transaction therefore
            // commits only when this method returns normally.
            return QueryTaxPaymentMethodLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDanPrefixLookupsResponse GetDanPrefixLookups(GetDanPrefixLookupsRequest request)
        {
            // Request and response pass straight through; QueryDanPrefixLookups alone decides
            // filtering, ordering and the shape of the result.
            return QueryDanPrefixLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetQuasalixSupervisingOfficeLookupsResponse GetQuasalixSupervisingOfficeLookups(GetQuasalixSupervisingOfficeLookupsRequest request)
        {
            // From here the query names drop the Lookups ending (QueryQuasalixSupervisingOffices).
            // The pairing of operation and query exists only in this call, so searching by the
            // operation's name will not turn up the query.
            return QueryQuasalixSupervisingOffices(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetSubDivisionLookupsResponse GetSubDivisionLookups(GetSubDivisionLookupsRequest request)
        {
            // QuerySubDivisions must return a value assignable to GetSubDivisionLookupsResponse,
            // since the return statement applies no conversion of its own.
            return QuerySubDivisions(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetFecInstructionLookupsResponse GetFecInstructionLookups(GetFecInstructionLookupsRequest request)
        {
            // QueryFecInstructions is called with the request as received; nothing is logged at
            // this layer for any of the forwarding operations.
            return QueryFecInstructions(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetOceanCarrierLookupsResponse GetOceanCarrierLookups(GetOceanCarrierLookupsRequest request)
        {
            return QueryOceanCarriers(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetConsolidationStateLookupsResponse GetConsolidationStateLookups(GetConsolidationStateLookupsRequest request)
        {
            // The three consolidation operations each use their own request, response and query
            // method; nothing here passes data between them.
            return QueryConsolidationStates(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetConsolidationTypeLookupsResponse GetConsolidationTypeLookups(GetConsolidationTypeLookupsRequest request)
        {
            return QueryConsolidationTypes(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetConsolidationCategoryLookupsResponse GetConsolidationCategoryLookups(GetConsolidationCategoryLookupsRequest request)
        {
            return QueryConsolidationCategories(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetStockRemovalStateLookupsResponse GetStockRemovalStateLookups(GetStockRemovalStateLookupsRequest request)
        {
            return QueryStockRemovalStates(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCpcMeasureGroupLookupsResponse GetCpcMeasureGroupLookups(GetCpcMeasureGroupLookupsRequest request)
        {
            // This is a pass-through to QueryCpcMeasureGroups. The other Cpc measure operations
            // further down (types and relief allowed) forward to separate queries in the same way.
            return QueryCpcMeasureGroups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsAdditionDeductionLookupsResponse GetCdsAdditionDeductionLookups(GetCdsAdditionDeductionLookupsRequest request)
        {
            // The Cds group starts here; each of its operations is a one-line call to a query that
            // takes that operation's own request type.
            return QueryCdsAdditionDeductions(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsAiStatementCodeLookupsResponse GetCdsAiStatementCodeLookups(GetCdsAiStatementCodeLookupsRequest request)
        {
            return QueryCdsAiStatementCodes(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsCommodityAdditionalCodeLookupsResponse GetCdsCommodityAdditionalCodeLookups(GetCdsCommodityAdditionalCodeLookupsRequest request)
        {
            // The object returned by QueryCdsCommodityAdditionalCodes is what WCF serializes back
            // to the client, so its data contract governs what the caller sees.
            return QueryCdsCommodityAdditionalCodes(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDeclarationDataElementNameLookupResponse GetCdsDeclarationDataElementNameLookups(GetCdsDeclarationDataElementNameLookupRequest request)
        {
            // This target carries a Query suffix rather than a Query prefix. Like the others, it
            // takes the request directly and returns the response type declared by the operation.
            return GetCdsDeclarationDataElementNameLookupQuery(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDeclarationValidationRulesResponse GetCdsDeclarationValidationRules(GetCdsDeclarationValidationRulesRequest request)
        {
            // The target differs from this operation only by the trailing 2. A second method in
            // the same class with the same name and the same parameter type would not compile,
            // whatever its return type.
            return GetCdsDeclarationValidationRules2(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDocumentCodeLookupsResponse GetCdsDocumentCodeLookups(GetCdsDocumentCodeLookupsRequest request)
        {
            return QueryCdsDocumentCodes(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsFiscalReferenceRoleLookupsResponse GetCdsFiscalReferenceRoleLookups(GetCdsFiscalReferenceRoleLookupsRequest request)
        {
            return QueryCdsFiscalReferenceRoles(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsGoodsLocationLookupsResponse GetCdsGoodsLocationLookups(GetCdsGoodsLocationLookupsRequest request)
        {
            // This is a pass-through to QueryCdsGoodsLocations; no paging, filtering or caching
            // happens at this layer.
            return QueryCdsGoodsLocations(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsMeasurementUnitLookupsResponse GetCdsMeasurementUnitLookups(GetCdsMeasurementUnitLookupsResquest request)
        {
            return QueryCdsMeasurementUnits(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsMethodOfPaymentLookupsResponse GetCdsMethodOfPaymentLookups(GetCdsMethodOfPaymentLookupsRequest request)
        {
            return QueryCdsMethodOfPayments(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsPreferenceLookupsResponse GetCdsPreferenceLookups(GetCdsPreferenceLookupsRequest request)
        {
            return QueryCdsPreferences(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsSupervisingAndPresentationOfficeLookupResponse GetCdsSupervisingAndPresentationOfficeLookup(GetCdsSupervisingAndPresentationOfficeLookupRequest request)
        {
            // This is another name-plus-2 target, needed for the same reason as
            // GetCdsDeclarationValidationRules2: the public name is taken by this operation.
            return GetCdsSupervisingAndPresentationOfficeLookup2(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsSupplyChainActorRoleLookupsResponse GetCdsSupplyChainActorRoleLookups(GetCdsSupplyChainActorRoleLookupsRequest request)
        {
            return QueryCdsSupplyChainActorRoles(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsTaxTypeLookupsResponse GetCdsTaxTypeLookups(GetCdsTaxTypeLookupsRequest request)
        {
            return QueryCdsTaxTypes(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsValuationMethodLookupsResponse GetCdsValuationMethodLookups(GetCdsValuationMethodLookupsRequest request)
        {
            // The target name again uses the suffix style (GetCdsValuationMethodLookupsQuery);
            // behaviour at this layer is the same pass-through.
            return GetCdsValuationMethodLookupsQuery(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCtcAuthorisationTypeDestinationLookupsResponse GetCtcAuthorisationTypeDestinationLookups(GetCtcAuthorisationTypeDestinationLookupsRequest request)
        {
            return GetCtcAuthorisationTypeDestinationLookups2(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDepStateLookupsResponse GetDepStateLookups(GetDepStateLookupsRequest request)
        {
            return QueryDepStates(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetIcsCodeLookupsResponse GetIcsCodeLookups(GetIcsCodeLookupsRequest request)
        {
            return QueryIcsCodes(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetJobCostingStatusLookupsResponse GetJobCostingStatusLookups(GetJobCostingStatusLookupsRequest request)
        {
            // QueryJobCostingStatuses runs inside this operation's transaction scope like every
            // other query here.
            return QueryJobCostingStatuses(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetSafetyAndSecurityDeclarationStatusLookupsResponse GetSafetyAndSecurityDeclarationStatusLookups(GetSafetyAndSecurityDeclarationStatusLookupsRequest request)
        {
            // The four SafetyAndSecurity operations all forward to a same-named method ending in
            // 2, for the same name-clash reason as above. Each still gets its own transaction
            // scope from its own attribute.
            return GetSafetyAndSecurityDeclarationStatusLookups2(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetSafetyAndSecurityDeclarationValidationRuleLookupsResponse GetSafetyAndSecurityDeclarationValidationRuleLookups(GetSafetyAndSecurityDeclarationValidationRuleLookupsRequest request)
        {
            return GetSafetyAndSecurityDeclarationValidationRuleLookups2(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetSafetyAndSecuritySpecificCircumstanceTypeLookupsResponse GetSafetyAndSecuritySpecificCircumstanceTypeLookups(GetSafetyAndSecuritySpecificCircumstanceTypeLookupsRequest request)
        {
            return GetSafetyAndSecuritySpecificCircumstanceTypeLookups2(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetSafetyAndSecurityTransportModeLookupsResponse GetSafetyAndSecurityTransportModeLookups(GetSafetyAndSecurityTransportModeLookupsRequest request)
        {
            return GetSafetyAndSecurityTransportModeLookups2(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCpcMeasureTypeLookupsResponse GetCpcMeasureTypeLookups(GetCpcMeasureTypeLookupsRequest request)
        {
            return QueryCpcMeasureTypes(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetMeasureProcessCodeLookupsResponse GetMeasureProcessCodeLookups(GetMeasureProcessCodeLookupsRequest request)
        {
            return QueryMeasureProcessCodes(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCpcMeasureReliefAllowedLookupsResponse GetCpcMeasureReliefAllowedLookups(GetCpcMeasureReliefAllowedLookupsRequest request)
        {
            // Unlike most queries here, this one keeps Lookups in its name
            // (QueryCpcMeasureReliefAllowedLookups); the forwarding is the same.
            return QueryCpcMeasureReliefAllowedLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetStockRecordEventTypeLookupsResponse GetStockRecordEventTypeLookups(GetStockRecordEventTypeLookupsRequest request)
        {
            return QueryStockRecordEventTypes(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAirWaybillStatusLookupsResponse GetAirWaybillStatusLookups(GetAirWaybillStatusLookupsRequest request)
        {
            return QueryAirWaybillStatuses(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetFwbStatusLookupsResponse GetFwbStatusLookups(GetFwbStatusLookupsRequest request)
        {
            return QueryFwbStatuses(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetIataSpecialHandlingCodeLookupsResponse GetIataSpecialHandlingCodeLookups(GetIataSpecialHandlingCodeLookupsRequest request)
        {
            return QueryIataSpecialHandlingCodes(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetIataOtherChargeCodeLookupsResponse GetIataOtherChargeCodeLookups(GetIataOtherChargeCodeLookupsRequest request)
        {
            // The Iata other-charge-code lookup and its maintenance variant below are separate
            // operations with separate queries; this one forwards only to
            // QueryIataOtherChargeCodes.
            return QueryIataOtherChargeCodes(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetMessagingBadgeLookupsResponse GetMessagingBadgesLookup(GetMessagingBadgeLookupsRequest request)
        {
            // The method name must stay GetMessagingBadgesLookup to implement the matching
            // ILookupService member, even though its request and response types use the
            // GetMessagingBadgeLookups form.
            return QueryMessagingBadges(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetIataOtherChargeCodeMaintenanceLookupsResponse GetIataOtherChargeCodeMaintenanceLookups(GetIataOtherChargeCodeMaintenanceLookupsRequest request)
        {
            return QueryIataOtherChargeCodeMaintenances(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetConsignmentSecurityDeclarationStatusLookupsResponse GetConsignmentSecurityDeclarationStatusLookups(GetConsignmentSecurityDeclarationStatusLookupsRequest request)
        {
            return QueryConsignmentSecurityDeclarationStatuses(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetExemptionCodeLookupsResponse GetExemptionCodeLookups(GetExemptionCodeLookupsRequest request)
        {
            return QueryExemptionCodes(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetScreeningMethodLookupsResponse GetScreeningMethodLookups(GetScreeningMethodLookupsRequest request)
        {
            return QueryScreeningMethods(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetRegulatedEntityCategoryLookupsResponse GetRegulatedEntityCategoryLookups(GetRegulatedEntityCategoryLookupsRequest request)
        {
            return QueryRegulatedEntityCategories(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsStatusLookupResponse GetNctsStatusLookups(GetNctsStatusLookupRequest request)
        {
            return QueryNctsStatus(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetVehicleRegistrationLookupResponse GetVehicleRegistrationLookups(GetVehicleRegistrationLookupRequest request)
        {
            return QueryVehicleRegistration(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsInternalDeclarationTypeLookupsResponse GetCdsInternalDeclarationTypeLookups(GetCdsInternalDeclarationTypeLookupsRequest request)
        {
            // The internal declaration type and declaration type operations forward to distinct
            // queries with singular names, each receiving only its own request type.
            return QueryCdsInternalDeclarationType(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDeclarationTypeLookupsResponse GetCdsDeclarationTypeLookups(GetCdsDeclarationTypeLookupsRequest request)
        {
            return QueryCdsDeclarationType(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDeclarationStatusLookupsResponse GetCdsDeclarationStatusLookups(GetCdsDeclarationStatusLookupsRequest request)
        {
            // From here to the last-but-one operation the targets use a Find prefix. Only the
            // naming changes; the forwarding and transaction behaviour stay the same.
            return FindDeclarationStatusLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsPackageTypeLookupsResponse GetCdsPackageTypeLookups(GetCdsPackageTypeLookupsRequest request)
        {
            return FindPackageTypeLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsAuthorisationHolderTypeLookupsResponse GetCdsAuthorisationHolderTypeLookups(GetCdsAuthorisationHolderTypeLookupsRequest request)
        {
            return FindAuthorisationHolderTypeLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsPreviousDocumentTypeLookupsResponse GetCdsPreviousDocumentTypeLookups(GetCdsPreviousDocumentTypeLookupsRequest request)
        {
            return FindPreviousDocumentTypeLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsProcedureCodeLookupsResponse GetCdsProcedureCodeLookups(GetCdsProcedureCodeLookupsRequest request)
        {
            return FindProcedureCodeLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsProcedureAdditionalCodeLookupsResponse GetCdsProcedureAdditionalCodeLookups(GetCdsProcedureAdditionalCodeLookupsRequest request)
        {
            return FindProcedureAdditionalCodeLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsPreviousDocumentCategoryLookupsResponse GetCdsPreviousDocumentCategoryLookups(GetCdsPreviousDocumentCategoryLookupsRequest request)
        {
            return FindPreviousDocumentCategoryLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDeliveryTermLookupsResponse GetCdsDeliveryTermLookups(GetCdsDeliveryTermLookupsRequest request)
        {
            return FindDeliveryTermLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsGuaranteeTypeLookupResponse GetCdsGuaranteeTypeLookups(GetCdsGuaranteeTypeLookupRequest request)
        {
            return FindGuaranteeTypeLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDocumentStatusLookupsResponse GetCdsDocumentStatusLookups(GetCdsDocumentStatusLookupsRequest request)
        {
            return FindDocumentStatusLookups(request);
        }

        /// <summary>
        /// This operation also gets a transaction scope, so the provider call below runs inside it
        /// too.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetIcsUnLocodeLookupsResponse GetIcsUnLocodeLookups(GetIcsUnLocodeLookupsRequest request)
        {
            // The line is logged before the provider call, so it appears even when that call
            // throws.
            Logger.Debug("Invoking helios dataprovider GetIcsUnLocodeLookups");
            // Unlike every other operation, this one does not read the request at all and involves
            // no query method. The provider's result, whatever it is, is set as IcsUnLocodeLookups
            // on a fresh response. A null from the provider therefore reaches the client as a
            // response whose IcsUnLocodeLookups is null, not as a null response.
            return new GetIcsUnLocodeLookupsResponse { IcsUnLocodeLookups = m_HeliosLookupsDataProvider.GetIcsUnLocodeLookups() };
        }
    }
}
