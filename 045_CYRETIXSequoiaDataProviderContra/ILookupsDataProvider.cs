/*
 * Declares the contract for fetching lookup reference lists as lists of DTOs from the
 * LookupService Dto namespace. All but one lookup kind is exposed as a pair of overloads: one with
 * no arguments and one taking a string named whereClause, so a caller chooses between the full set
 * and a narrowed one. The interface holds no state and requires no call order, and each method
 * stands alone. How entries are read, ordered or filtered is left entirely to the implementing
 * class.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

    /// <summary>
    /// Every member returns IList&lt;T&gt; of a lookup DTO, so callers get an indexable, countable
    /// list rather than a lazily evaluated sequence. The contract does not say whether each call
    /// builds a fresh list or hands back a shared one, so code that modifies a returned list should
    /// not assume the change stays local. Adding a lookup kind here forces every implementing class
    /// to supply both overloads before it compiles.
    /// </summary>
    public interface ILookupsDataProvider
    {
        /// <summary>
        /// The parameterless form applies no filter. The contract promises nothing about entry
        /// order, or about whether an empty set comes back as an empty list or as null, so callers
        /// need to handle both until the implementation they use is known.
        /// </summary>
        IList<CountryLookupDto> GetCountryLookups();
        /// <summary>
        /// The filtered overload accepts any string and imposes no format on it. What the text
        /// means, and what happens on null, empty or unmatched input, depends wholly on the
        /// implementing class, so callers must build the string to suit that implementation.
        /// Overload resolution is by argument count: GetCountryLookups(null) compiles and binds to
        /// this string overload, because it is the only one with a parameter.
        /// </summary>
        IList<CountryLookupDto> GetCountryLookups(string whereClause);

        /// <summary>
        /// Country groups are a separate lookup kind with their own DTO type. Nothing in this
        /// contract links a CountryGroupLookupDto to the CountryLookupDto entries it may cover, so
        /// any membership has to come from the DTO fields or the implementation.
        /// </summary>
        IList<CountryGroupLookupDto> GetCountryGroupLookups();

        IList<CountryGroupLookupDto> GetCountryGroupLookups(string whereClause);

        /// <summary>
        /// CpcCodeLookupDto is one of several Cpc-prefixed result types. The measure group, measure
        /// type and relief-allowed lookups further down each have their own method pair, so a
        /// change to one Cpc lookup does not carry over to the others.
        /// </summary>
        IList<CpcCodeLookupDto> GetCpcCodeLookups();

        IList<CpcCodeLookupDto> GetCpcCodeLookups(string whereClause);

        /// <summary>
        /// Currency, exchange rate and job costing exchange rate are three distinct result types
        /// with separate methods. Code that needs both a currency and its rate must call more than
        /// one method and match the results itself.
        /// </summary>
        IList<CurrencyLookupDto> GetCurrencyLookups();

        IList<CurrencyLookupDto> GetCurrencyLookups(string whereClause);

        IList<DocumentCodeLookupDto> GetDocumentCodeLookups();

        IList<DocumentCodeLookupDto> GetDocumentCodeLookups(string whereClause);

        /// <summary>
        /// DocumentStatusLookupDto and DocumentCodeLookupDto are separate from the Cds-prefixed
        /// document status and document code types lower in the interface. Swapping one method for
        /// its Cds counterpart changes the element type, so the caller must change too.
        /// </summary>
        IList<DocumentStatusLookupDto> GetDocumentStatusLookups();

        IList<DocumentStatusLookupDto> GetDocumentStatusLookups(string whereClause);

        IList<DutyRateLookupDto> GetDutyRateLookups();

        IList<DutyRateLookupDto> GetDutyRateLookups(string whereClause);

        IList<DutyTypeLookupDto> GetDutyTypeLookups();

        IList<DutyTypeLookupDto> GetDutyTypeLookups(string whereClause);

        IList<PackageKindLookupDto> GetPackageKindLookups();

        IList<PackageKindLookupDto> GetPackageKindLookups(string whereClause);

        IList<PreferenceCodeLookupDto> GetPreferenceCodeLookups();

        IList<PreferenceCodeLookupDto> GetPreferenceCodeLookups(string whereClause);

        /// <summary>
        /// The valuation adjustment and valuation method pairs return non-Cds types. The Cds
        /// valuation method pair further down returns CdsValuationMethodLookupDto, so each list is
        /// typed separately and the two cannot be mixed.
        /// </summary>
        IList<ValuationAdjustmentCodeLookupDto> GetValuationAdjustmentCodeLookups();

        IList<ValuationAdjustmentCodeLookupDto> GetValuationAdjustmentCodeLookups(string whereClause);

        IList<ValuationMethodLookupDto> GetValuationMethodLookups();

        IList<ValuationMethodLookupDto> GetValuationMethodLookups(string whereClause);

        /// <summary>
        /// VAT rate, tax rate, tax type, tax override code and job costing VAT code are five
        /// separate result types. No shared base type appears in this contract, so code that treats
        /// them alike has to handle each list on its own terms.
        /// </summary>
        IList<VatRateLookupDto> GetVatRateLookups();

        IList<VatRateLookupDto> GetVatRateLookups(string whereClause);

        IList<IncoTermLookupDto> GetIncoTermLookups();

        IList<IncoTermLookupDto> GetIncoTermLookups(string whereClause);

        /// <summary>
        /// BadgeLookupDto is distinct from the MessagingBadgeLookupDto returned further down. The
        /// two lists come from different methods, and neither is typed as the other.
        /// </summary>
        IList<BadgeLookupDto> GetBadgeLookups();

        IList<BadgeLookupDto> GetBadgeLookups(string whereClause);

        IList<UnLocationLookupDto> GetUnLocationLookups();

        IList<UnLocationLookupDto> GetUnLocationLookups(string whereClause);

        IList<SdcCodeLookupDto> GetSdcCodeLookups();

        IList<SdcCodeLookupDto> GetSdcCodeLookups(string whereClause);

        IList<AirCarrierLookupDto> GetAirCarrierLookups();

        IList<AirCarrierLookupDto> GetAirCarrierLookups(string whereClause);

        IList<AgentLookupDto> GetAgentLookups();

        IList<AgentLookupDto> GetAgentLookups(string whereClause);

        IList<ShedLookupDto> GetShedLookups();

        IList<ShedLookupDto> GetShedLookups(string whereClause);

        IList<CustomsStatusLookupDto> GetCustomsStatusLookups();

        IList<CustomsStatusLookupDto> GetCustomsStatusLookups(string whereClause);

        IList<DeclarationTypeLookupDto> GetDeclarationTypeLookups();

        IList<DeclarationTypeLookupDto> GetDeclarationTypeLookups(string whereClause);

        IList<EntryRouteLookupDto> GetEntryRouteLookups();

        IList<EntryRouteLookupDto> GetEntryRouteLookups(string whereClause);

        IList<TransportModeLookupDto> GetTransportModeLookups();

        IList<TransportModeLookupDto> GetTransportModeLookups(string whereClause);

        IList<RepresentationLookupDto> GetRepresentationLookups();

        IList<RepresentationLookupDto> GetRepresentationLookups(string whereClause);

        IList<EuCustomsOfficeLookupDto> GetEuCustomsOfficeLookups();

        IList<EuCustomsOfficeLookupDto> GetEuCustomsOfficeLookups(string whereClause);

        IList<StatusOfExportEntryLookupDto> GetStatusOfExportEntryLookups();

        IList<StatusOfExportEntryLookupDto> GetStatusOfExportEntryLookups(string whereClause);

        /// <summary>
        /// Unlike every other lookup kind in this interface, this one has only the parameterless
        /// form. A caller that wants a narrowed list must fetch all entries and filter them in
        /// memory. The Cds AI statement code pair further down returns a different type and does
        /// offer the whereClause form.
        /// </summary>
        IList<AiStatementCodeLookupDto> GetAiStatementCodeLookups();
        
        /// <summary>
        /// This pair sits on adjacent lines with no blank between them, but it is an ordinary
        /// parameterless plus whereClause overload pair like the rest.
        /// </summary>
        IList<ExternalJobReferenceTypeLookupDto> GetExternalJobReferenceTypeLookups();
        IList<ExternalJobReferenceTypeLookupDto> GetExternalJobReferenceTypeLookups(string whereClause);

        IList<ExchangeRateLookupDto> GetExchangeRateLookups();

        IList<ExchangeRateLookupDto> GetExchangeRateLookups(string whereClause);

        IList<PreviousDocumentClassLookupDto> GetPreviousDocumentClassLookups();

        IList<PreviousDocumentClassLookupDto> GetPreviousDocumentClassLookups(string whereClause);

        IList<PreviousDocumentTypeLookupDto> GetPreviousDocumentTypeLookups();

        IList<PreviousDocumentTypeLookupDto> GetPreviousDocumentTypeLookups(string whereClause);

        IList<ProductCodeLookupDto> GetProductCodeLookups();

        IList<ProductCodeLookupDto> GetProductCodeLookups(string whereClause);

        /// <summary>
        /// Accounts and account contacts are fetched through separate methods. Nothing here relates
        /// an AccountContactLookupDto to its AccountLookupDto, so any pairing of contacts with
        /// accounts relies on DTO fields the caller reads itself.
        /// </summary>
        IList<AccountLookupDto> GetAccountLookups();

        IList<AccountLookupDto> GetAccountLookups(string whereClause);

        IList<AccountContactLookupDto> GetAccountContactLookups();

        IList<AccountContactLookupDto> GetAccountContactLookups(string whereClause);

        /// <summary>
        /// Warehouse premises, authorisation and site are three distinct result types, each with
        /// its own pair. Code that needs all three makes three calls, or six if each must be
        /// filtered.
        /// </summary>
        IList<WarehousePremisesLookupDto> GetWarehousePremisesLookups();

        IList<WarehousePremisesLookupDto> GetWarehousePremisesLookups(string whereClause);

        IList<WarehouseAuthorisationLookupDto> GetWarehouseAuthorisationLookups();

        IList<WarehouseAuthorisationLookupDto> GetWarehouseAuthorisationLookups(string whereClause);
        
        IList<WarehouseSiteLookupDto> GetWarehouseSiteLookups();

        IList<WarehouseSiteLookupDto> GetWarehouseSiteLookups(string whereClause);

        /// <summary>
        /// Shipment type, category and state each have their own DTO and pair. They parallel the
        /// consolidation type, category and state pairs below, but share no types with them.
        /// </summary>
        IList<ShipmentTypeLookupDto> GetShipmentTypeLookups();

        IList<ShipmentTypeLookupDto> GetShipmentTypeLookups(string whereClause);

        IList<ShipmentCategoryLookupDto> GetShipmentCategoryLookups();

        IList<ShipmentCategoryLookupDto> GetShipmentCategoryLookups(string whereClause);

        IList<ShipmentStateLookupDto> GetShipmentStateLookups();

        IList<ShipmentStateLookupDto> GetShipmentStateLookups(string whereClause);

        IList<CommunityTransitLookupDto> GetCommunityTransitLookups();

        IList<CommunityTransitLookupDto> GetCommunityTransitLookups(string whereClause);
        
        IList<TaxRateLookupDto> GetTaxRateLookups();

        IList<TaxRateLookupDto> GetTaxRateLookups(string whereClause);

        IList<TaxTypeLookupDto> GetTaxTypeLookups();

        IList<TaxTypeLookupDto> GetTaxTypeLookups(string whereClause);

        IList<TaxOverrideCodeLookupDto> GetTaxOverrideCodeLookups();

        IList<TaxOverrideCodeLookupDto> GetTaxOverrideCodeLookups(string whereClause);

        /// <summary>
        /// Method of payment and tax payment method are separate lookups with separate DTOs. A Cds
        /// method of payment pair also exists further down, making three payment-related lists that
        /// callers must not confuse.
        /// </summary>
        IList<MethodOfPaymentLookupDto> GetMethodOfPaymentLookups();

        IList<MethodOfPaymentLookupDto> GetMethodOfPaymentLookups(string whereClause);

        IList<TaxPaymentMethodLookupDto> GetTaxPaymentMethodLookups();

        IList<TaxPaymentMethodLookupDto> GetTaxPaymentMethodLookups(string whereClause);

        IList<DanPrefixLookupDto> GetDanPrefixLookups();

        IList<DanPrefixLookupDto> GetDanPrefixLookups(string whereClause);

        /// <summary>
        /// The Quasalix supervising office pair, like the Quasalix error code pair at the end, is
        /// named as it stands, and its DTO type is unique to it.
        /// </summary>
        IList<QuasalixSupervisingOfficeLookupDto> GetQuasalixSupervisingOfficeLookups();

        IList<QuasalixSupervisingOfficeLookupDto> GetQuasalixSupervisingOfficeLookups(string whereClause);

        IList<SubDivisionLookupDto> GetSubDivisionLookups();

        IList<SubDivisionLookupDto> GetSubDivisionLookups(string whereClause);

        IList<FecInstructionLookupDto> GetFecInstructionLookups();

        IList<FecInstructionLookupDto> GetFecInstructionLookups(string whereClause);

        IList<StockRemovalStateLookupDto> GetStockRemovalStateLookups();

        IList<StockRemovalStateLookupDto> GetStockRemovalStateLookups(string whereClause);
        
        /// <summary>
        /// The four pairs from here on cover the Cpc measure group, Cpc measure type, measure
        /// process code and Cpc relief-allowed lookups. The measure process code pair has no Cpc
        /// prefix in either its method or its DTO name, though it sits among the Cpc pairs.
        /// </summary>
        IList<CpcMeasureGroupLookupDto> GetCpcMeasureGroupLookups();

        IList<CpcMeasureGroupLookupDto> GetCpcMeasureGroupLookups(string whereClause);

        IList<CpcMeasureTypeLookupDto> GetCpcMeasureTypeLookups();

        IList<CpcMeasureTypeLookupDto> GetCpcMeasureTypeLookups(string whereClause);

        IList<MeasureProcessCodeLookupDto> GetMeasureProcessCodeLookups();

        IList<MeasureProcessCodeLookupDto> GetMeasureProcessCodeLookups(string whereClause);

        IList<CpcMeasureReliefAllowedLookupDto> GetCpcMeasureReliefAllowedLookups();

        IList<CpcMeasureReliefAllowedLookupDto> GetCpcMeasureReliefAllowedLookups(string whereClause);

        IList<StockRecordEventTypeLookupDto> GetStockRecordEventTypeLookups();

        IList<StockRecordEventTypeLookupDto> GetStockRecordEventTypeLookups(string whereClause);

        IList<OceanCarrierLookupDto> GetOceanCarrierLookups();

        IList<OceanCarrierLookupDto> GetOceanCarrierLookups(string whereClause);

        IList<ConsolidationStateLookupDto> GetConsolidationStateLookups();

        IList<ConsolidationStateLookupDto> GetConsolidationStateLookups(string whereClause);

        IList<ConsolidationTypeLookupDto> GetConsolidationTypeLookups();

        IList<ConsolidationTypeLookupDto> GetConsolidationTypeLookups(string whereClause);

        IList<ConsolidationCategoryLookupDto> GetConsolidationCategoryLookups();

        IList<ConsolidationCategoryLookupDto> GetConsolidationCategoryLookups(string whereClause);

        /// <summary>
        /// Air waybill status, FWB status and air waybill text each return their own DTO type.
        /// Status values for these two documents are therefore not interchangeable lists.
        /// </summary>
        IList<AirWaybillStatusLookupDto> GetAirWaybillStatusLookups();
        IList<AirWaybillStatusLookupDto> GetAirWaybillStatusLookups(string whereClause);

        IList<FwbStatusLookupDto> GetFwbStatusLookups();

        IList<FwbStatusLookupDto> GetFwbStatusLookups(string whereClause);

        IList<IataSpecialHandlingCodeLookupDto> GetIataSpecialHandlingCodeLookups();

        IList<IataSpecialHandlingCodeLookupDto> GetIataSpecialHandlingCodeLookups(string whereClause);

        IList<IataOtherChargeCodeLookupDto> GetIataOtherChargeCodeLookups();

        IList<IataOtherChargeCodeLookupDto> GetIataOtherChargeCodeLookups(string whereClause);

        /// <summary>
        /// These two method names end in Lookup with Badges plural, rather than the Lookups suffix
        /// every other method here uses. A search on the usual naming pattern will miss them, yet
        /// they are an ordinary overload pair.
        /// </summary>
        IList<MessagingBadgeLookupDto> GetMessagingBadgesLookup();

        IList<MessagingBadgeLookupDto> GetMessagingBadgesLookup(string whereClause);

        IList<IataOtherChargeCodeMaintenanceLookupDto> GetIataOtherChargeCodeMaintenanceLookups();

        IList<IataOtherChargeCodeMaintenanceLookupDto> GetIataOtherChargeCodeMaintenanceLookups(string whereClause);

        IList<ConsignmentSecurityDeclarationStatusLookupDto> GetConsignmentSecurityDeclarationStatusLookups();

        IList<ConsignmentSecurityDeclarationStatusLookupDto> GetConsignmentSecurityDeclarationStatusLookups(string whereClause);

        /// <summary>
        /// These three method names omit the Csd prefix that their result types carry. It is the
        /// return type, not the method name, that groups them with the other Csd-prefixed lookup
        /// types.
        /// </summary>
        IList<CsdExemptionCodeLookupDto> GetExemptionCodeLookups();

        IList<CsdExemptionCodeLookupDto> GetExemptionCodeLookups(string whereClause);

        IList<CsdScreeningMethodLookupDto> GetScreeningMethodLookups();

        IList<CsdScreeningMethodLookupDto> GetScreeningMethodLookups(string whereClause);

        IList<CsdRegulatedEntityCategoryLookupDto> GetRegulatedEntityCategoryLookups();

        IList<CsdRegulatedEntityCategoryLookupDto> GetRegulatedEntityCategoryLookups(string whereClause);

        /// <summary>
        /// The Ncts-prefixed pairs from here through the specific circumstance indicator pair each
        /// return their own DTO. The Ncts arrival status and Ncts status pairs further down
        /// complete the set but are declared apart from this block.
        /// </summary>
        IList<NctsControlResultCodeLookupDto> GetNctsControlResultCodeLookups();

        IList<NctsControlResultCodeLookupDto> GetNctsControlResultCodeLookups(string whereClause);

        IList<NctsDeclarationTypeLookupDto> GetNctsDeclarationTypeLookups();

        IList<NctsDeclarationTypeLookupDto> GetNctsDeclarationTypeLookups(string whereClause);

        IList<NctsGuaranteeTypeLookupDto> GetNctsGuaranteeTypeLookups();

        IList<NctsGuaranteeTypeLookupDto> GetNctsGuaranteeTypeLookups(string whereClause);

        IList<NctsPreviousDocumentTypeLookupDto> GetNctsPreviousDocumentTypeLookups();

        IList<NctsPreviousDocumentTypeLookupDto> GetNctsPreviousDocumentTypeLookups(string whereClause);

        IList<NctsProcedureTypeLookupDto> GetNctsProcedureTypeLookups();

        IList<NctsProcedureTypeLookupDto> GetNctsProcedureTypeLookups(string whereClause);

        IList<NctsProducedDocumentCodeLookupDto> GetNctsProducedDocumentCodeLookups();

        IList<NctsProducedDocumentCodeLookupDto> GetNctsProducedDocumentCodeLookups(string whereClause);

        IList<NctsSpecialMentionCodeLookupDto> GetNctsSpecialMentionCodeLookups();

        IList<NctsSpecialMentionCodeLookupDto> GetNctsSpecialMentionCodeLookups(string whereClause);

        IList<NctsSpecificCircumstanceIndicatorLookupDto> GetNctsSpecificCircumstanceIndicatorLookups();

        IList<NctsSpecificCircumstanceIndicatorLookupDto> GetNctsSpecificCircumstanceIndicatorLookups(string whereClause);

        /// <summary>
        /// DepStateLookupDto and IcsCodeLookupDto are separate types. The Ics declaration status
        /// and template pairs near the end return different types again.
        /// </summary>
        IList<DepStateLookupDto> GetDepStateLookups();

        IList<DepStateLookupDto> GetDepStateLookups(string whereClause);

        IList<IcsCodeLookupDto> GetIcsCodeLookups();

        IList<IcsCodeLookupDto> GetIcsCodeLookups(string whereClause);

        /// <summary>
        /// The job costing block mixes method names with and without the JobCosting prefix: accrual
        /// status, sale status, purchase invoice status, actual cost status and transfer batch
        /// status lack it. The DTO type name, not the method name, is the reliable guide to which
        /// list is returned.
        /// </summary>
        IList<JobCostingStatusLookupDto> GetJobCostingStatusLookups();

        IList<JobCostingStatusLookupDto> GetJobCostingStatusLookups(string whereClause);

        IList<AccrualStatusLookupDto> GetAccrualStatusLookups();

        IList<AccrualStatusLookupDto> GetAccrualStatusLookups(string whereClause);

        IList<SaleStatusLookupDto> GetSaleStatusLookups();

        IList<SaleStatusLookupDto> GetSaleStatusLookups(string whereClause);

        IList<JobCostingVatCodeLookupDto> GetJobCostingVatCodeLookups();

        IList<JobCostingVatCodeLookupDto> GetJobCostingVatCodeLookups(string whereClause);

        IList<AirWaybillTextLookupDto> GetAirWaybillTextLookups();

        IList<AirWaybillTextLookupDto> GetAirWaybillTextLookups(string whereClause);

        IList<JobCostingSalesInvoiceStatusLookupDto> GetJobCostingSalesInvoiceStatusLookups();

        IList<JobCostingSalesInvoiceStatusLookupDto> GetJobCostingSalesInvoiceStatusLookups(string whereClause);

        IList<JobCostingTermsOfPaymentLookupDto> GetJobCostingTermsOfPaymentLookups();

        IList<JobCostingTermsOfPaymentLookupDto> GetJobCostingTermsOfPaymentLookups(string whereClause);

        IList<JobCostingChargeCodeLookupDto> GetJobCostingChargeCodeLookups();

        IList<JobCostingChargeCodeLookupDto> GetJobCostingChargeCodeLookups(string whereClause);

        IList<PurchaseInvoiceStatusLookupDto> GetPurchaseInvoiceStatusLookups();

        IList<PurchaseInvoiceStatusLookupDto> GetPurchaseInvoiceStatusLookups(string whereClause);

        IList<ActualCostStatusLookupDto> GetActualCostStatusLookups();

        IList<ActualCostStatusLookupDto> GetActualCostStatusLookups(string whereClause);

        IList<TransferBatchStatusLookupDto> GetTransferBatchStatusLookups();

        IList<TransferBatchStatusLookupDto> GetTransferBatchStatusLookups(string whereClause);

        IList<AccountingSystemLookupDto> GetAccountingSystemLookups();

        IList<AccountingSystemLookupDto> GetAccountingSystemLookups(string whereClause);

        /// <summary>
        /// Movement guarantee status is separate from the Cds guarantee type and Ncts guarantee
        /// type lookups. Each returns its own DTO.
        /// </summary>
        IList<MovementGuaranteeStatusLookupDto> GetMovementGuaranteeStatusLookups();

        IList<MovementGuaranteeStatusLookupDto> GetMovementGuaranteeStatusLookups(string whereClause);

        IList<JobCostingExchangeRateLookupDto> GetJobCostingExchangeRateLookups();

        IList<JobCostingExchangeRateLookupDto> GetJobCostingExchangeRateLookups(string whereClause);

        IList<NctsArrivalStatusLookupDto> GetNctsArrivalStatusLookups();

        IList<NctsArrivalStatusLookupDto> GetNctsArrivalStatusLookups(string whereClause);

        IList<NctsStatusLookupDto> GetNctsStatusLookups();

        IList<NctsStatusLookupDto> GetNctsStatusLookups(string whereClause);

        IList<VehicleRegistrationLookupDto> GetVehicleRegistrationLookups();

        IList<VehicleRegistrationLookupDto> GetVehicleRegistrationLookups(string whereClause);

        /// <summary>
        /// The Cds-prefixed pairs from here on each return a Cds-prefixed DTO, which is how they
        /// differ from the same-sounding non-Cds lookups earlier. For example,
        /// GetCdsPackageTypeLookups yields CdsPackageTypeLookupDto, not PackageKindLookupDto.
        /// </summary>
        IList<CdsInternalDeclarationTypeLookupDto> GetCdsInternalDeclarationTypeLookups();

        IList<CdsInternalDeclarationTypeLookupDto> GetCdsInternalDeclarationTypeLookups(string whereClause);

        IList<CdsDeclarationTypeLookupDto> GetCdsDeclarationTypeLookups();

        IList<CdsDeclarationTypeLookupDto> GetCdsDeclarationTypeLookups(string whereClause);

        IList<CdsDeclarationStatusLookupDto> GetCdsDeclarationStatusLookups();

        IList<CdsDeclarationStatusLookupDto> GetCdsDeclarationStatusLookups(string whereClause);

        IList<CdsPackageTypeLookupDto> GetCdsPackageTypeLookups();

        IList<CdsPackageTypeLookupDto> GetCdsPackageTypeLookups(string whereClause);

        IList<CdsAuthorisationHolderTypeLookupDto> GetCdsAuthorisationHolderTypeLookups();

        IList<CdsAuthorisationHolderTypeLookupDto> GetCdsAuthorisationHolderTypeLookups(string whereClause);

        IList<CdsPreviousDocumentTypeLookupDto> GetCdsPreviousDocumentTypeLookups();

        IList<CdsPreviousDocumentTypeLookupDto> GetCdsPreviousDocumentTypeLookups(string whereClause);

        IList<CdsProcedureCodeLookupDto> GetCdsProcedureCodeLookups();

        IList<CdsProcedureCodeLookupDto> GetCdsProcedureCodeLookups(string whereClause);

        IList<CdsProcedureAdditionalCodeLookupDto> GetCdsProcedureAdditionalCodeLookups();

        IList<CdsProcedureAdditionalCodeLookupDto> GetCdsProcedureAdditionalCodeLookups(string whereClause);

        IList<CdsPreviousDocumentCategoryLookupDto> GetCdsPreviousDocumentCategoryLookups();

        IList<CdsPreviousDocumentCategoryLookupDto> GetCdsPreviousDocumentCategoryLookups(string whereClause);

        IList<CdsDeliveryTermLookupDto> GetCdsDeliveryTermLookups();

        IList<CdsDeliveryTermLookupDto> GetCdsDeliveryTermLookups(string whereClause);

        IList<CdsGuaranteeTypeLookupDto> GetCdsGuaranteeTypeLookups();

        IList<CdsGuaranteeTypeLookupDto> GetCdsGuaranteeTypeLookups(string whereClause);

        IList<CdsDocumentStatusLookupDto> GetCdsDocumentStatusLookups();

        IList<CdsDocumentStatusLookupDto> GetCdsDocumentStatusLookups(string whereClause);

        IList<CdsDocumentCodeLookupDto> GetCdsDocumentCodeLookups();

        IList<CdsDocumentCodeLookupDto> GetCdsDocumentCodeLookups(string whereClause);

        IList<CdsAiStatementCodeLookupDto> GetCdsAiStatementCodeLookups();

        IList<CdsAiStatementCodeLookupDto> GetCdsAiStatementCodeLookups(string whereClause);

        IList<CdsPreferenceLookupDto> GetCdsPreferenceLookups();

        IList<CdsPreferenceLookupDto> GetCdsPreferenceLookups(string whereClause);

        IList<CdsTaxTypeLookupDto> GetCdsTaxTypeLookups();

        IList<CdsTaxTypeLookupDto> GetCdsTaxTypeLookups(string whereClause);

        IList<CdsMethodOfPaymentLookupDto> GetCdsMethodOfPaymentLookups();

        IList<CdsMethodOfPaymentLookupDto> GetCdsMethodOfPaymentLookups(string whereClause);

        IList<CdsSupplyChainActorRoleLookupDto> GetCdsSupplyChainActorRoleLookups();

        IList<CdsSupplyChainActorRoleLookupDto> GetCdsSupplyChainActorRoleLookups(string whereClause);

        IList<CdsFiscalReferenceRoleLookupDto> GetCdsFiscalReferenceRoleLookups();

        IList<CdsFiscalReferenceRoleLookupDto> GetCdsFiscalReferenceRoleLookups(string whereClause);

        IList<CdsMeasurementUnitLookupDto> GetCdsMeasurementUnitLookups();

        IList<CdsMeasurementUnitLookupDto> GetCdsMeasurementUnitLookups(string whereClause);

        IList<CdsGoodsLocationLookupDto> GetCdsGoodsLocationLookups();

        IList<CdsGoodsLocationLookupDto> GetCdsGoodsLocationLookups(string whereClause);

        /// <summary>
        /// This method name omits the Cds prefix, yet its return type is
        /// CdsAdditionDeductionLookupDto. A search that expects the prefix on every Cds lookup
        /// method will not find this pair.
        /// </summary>
        IList<CdsAdditionDeductionLookupDto> GetAdditionDeductionLookups();

        IList<CdsAdditionDeductionLookupDto> GetAdditionDeductionLookups(string whereClause);

        IList<CdsValuationMethodLookupDto> GetCdsValuationMethodLookups();

        IList<CdsValuationMethodLookupDto> GetCdsValuationMethodLookups(string whereClause);

        IList<CdsNatureOfTransactionLookupDto> GetCdsNatureOfTransactionLookups();

        IList<CdsNatureOfTransactionLookupDto> GetCdsNatureOfTransactionLookups(string whereClause);

        IList<CdsRepresentationLookupDto> GetCdsRepresentationLookups();

        IList<CdsRepresentationLookupDto> GetCdsRepresentationLookups(string whereClause);

        /// <summary>
        /// The distributed client setting pair returns its own DTO and follows the same
        /// two-overload shape as the reference-code lookups around it.
        /// </summary>
        IList<DistributedClientSettingLookupDto> GetDistributedClientSettingLookups();

        IList<DistributedClientSettingLookupDto> GetDistributedClientSettingLookups(string whereClause);

        /// <summary>
        /// Declaration templates and declaration item favourites are returned as lookup DTOs
        /// through the same overload pattern. The contract does not scope them to a user, so any
        /// per-user filtering must go through the whereClause form or the implementation.
        /// </summary>
        IList<CdsDeclarationTemplateLookupDto> GetCdsDeclarationTemplateLookups();

        IList<CdsDeclarationTemplateLookupDto> GetCdsDeclarationTemplateLookups(string whereClause);

        IList<CdsDeclarationItemFavouriteLookupDto> GetCdsDeclarationItemFavouriteLookups();

        IList<CdsDeclarationItemFavouriteLookupDto> GetCdsDeclarationItemFavouriteLookups(string whereClause);

        IList<CtcStatusLookupDto> GetCtcStatusLookups();

        IList<CtcStatusLookupDto> GetCtcStatusLookups(string whereClause);
        
        /// <summary>
        /// The Cds declaration data element name pair returns
        /// CdsDeclarationDataElementNameLookupDto and follows the same overload shape as the other
        /// Cds pairs.
        /// </summary>
        IList<CdsDeclarationDataElementNameLookupDto> GetCdsDeclarationDataElementNameLookups();

        IList<CdsDeclarationDataElementNameLookupDto> GetCdsDeclarationDataElementNameLookups(string whereClause);

        /// <summary>
        /// The three SafetyAndSecurity pairs return types that are distinct from the general
        /// declaration status and transport mode lookups. A caller must pick the SafetyAndSecurity
        /// method explicitly to get those lists.
        /// </summary>
        IList<SafetyAndSecurityDeclarationStatusLookupDto> GetSafetyAndSecurityDeclarationStatusLookups();

        IList<SafetyAndSecurityDeclarationStatusLookupDto> GetSafetyAndSecurityDeclarationStatusLookups(string whereClause);

        IList<SafetyAndSecuritySpecificCircumstanceTypeLookupDto> GetSafetyAndSecuritySpecificCircumstanceTypeLookups();

        IList<SafetyAndSecuritySpecificCircumstanceTypeLookupDto> GetSafetyAndSecuritySpecificCircumstanceTypeLookups(string whereClause);

        IList<SafetyAndSecurityTransportModeLookupDto> GetSafetyAndSecurityTransportModeLookups();

        IList<SafetyAndSecurityTransportModeLookupDto> GetSafetyAndSecurityTransportModeLookups(string whereClause);

        IList<IcsDeclarationStatusLookupDto> GetIcsDeclarationStatusLookups();

        IList<IcsDeclarationStatusLookupDto> GetIcsDeclarationStatusLookups(string whereClause);

        IList<IcsDeclarationTemplateLookupDto> GetIcsDeclarationTemplateLookups();

        IList<IcsDeclarationTemplateLookupDto> GetIcsDeclarationTemplateLookups(string whereClause);

        /// <summary>
        /// This last pair follows the same overload shape. As with every pair, an implementing
        /// class must supply both forms for the interface to be satisfied.
        /// </summary>
        IList<InventoryLinkedExportQuasalixErrorCodeLookupDto> GetInventoryLinkedExportQuasalixErrorCodeLookups();

        IList<InventoryLinkedExportQuasalixErrorCodeLookupDto> GetInventoryLinkedExportQuasalixErrorCodeLookups(string whereClause);
    }
}
