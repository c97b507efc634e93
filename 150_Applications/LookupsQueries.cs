/*
 * Holds the names of the SQL query files behind the lookup lists, one string field per list, and
 * each value is a file name ending in .sql. There are no methods and no state beyond these values.
 * They are the kind of key that QueryExecutor<T>.GetEntities in this namespace takes as queryName
 * and passes to QueryCache.Instance.GetQueryText, which supplies the SQL text that is run and
 * mapped to T. Only the string value decides which query is loaded; the field name is just how
 * code refers to it.
 */
namespace CYRETIX.Sequoia.DataProviders.Lookups.PetaPoco
{
    /// <summary>
    /// Being internal, the class is visible only inside its own assembly, so the public modifiers
    /// on the later fields do not widen access beyond it; being static, it cannot be instantiated.
    /// </summary>
    internal static class LookupsQueries
    {
        /// <summary>
        /// A const value is fixed at compile time and cannot be reassigned, and renaming a field
        /// leaves the file it names unchanged; changing a value must keep it equal to a query name
        /// the cache can resolve, and two fields with the same string would load the same query.
        /// </summary>
        internal const string Countries = "Country.sql";
        internal const string CountryGroups = "CountryGroup.sql";
        internal const string CpcCodes = "CpcCode.sql";
        internal const string Currency = "Currency.sql";
        internal const string DocumentCode = "DocumentCode.sql";
        internal const string DocumentStatus = "DocumentStatus.sql";
        internal const string DutyRate = "DutyRate.sql";
        internal const string DutyType = "DutyType.sql";
        internal const string PackageKind = "PackageKind.sql";
        internal const string PreferenceCode = "PreferenceCode.sql";
        internal const string ValuationAdjustmentCode = "ValuationAdjustmentCode.sql";
        internal const string ValuationMethod = "ValuationMethod.sql";
        internal const string VatRate = "VatRate.sql";
        internal const string IncoTerm = "IncoTerm.sql";
        /// <summary>
        /// Badge.sql is a different file from MessagingBadge.sql further down; the two fields are
        /// not aliases of each other.
        /// </summary>
        internal const string Badge = "Badge.sql";
        internal const string UnLocation = "UnLocation.sql";
        internal const string SdcCode = "SdcCode.sql";
        internal const string AirCarrier = "AirCarrier.sql";
        internal const string Agent = "Agent.sql";
        internal const string Shed = "Shed.sql";
        internal const string CustomsStatus = "CustomsStatus.sql";
        internal const string DeclarationType = "DeclarationType.sql";
        internal const string EntryRoute = "EntryRoute.sql";
        internal const string TransportMode = "TransportMode.sql";
        internal const string Representation = "Representation.sql";
        internal const string EuCustomsOffice = "EuCustomsOffice.sql";
        internal const string StatusOfExportEntry = "StatusOfExportEntry.sql";
        internal const string AiStatementCode = "AiStatementCode.sql";

        /// <summary>
        /// The rate, product, account and warehouse queries start here; ExchangeRate.sql is a
        /// separate file from JobCostingExchangeRate.sql below, so changing one list does not
        /// change the other.
        /// </summary>
        internal const string ExternalJobReferenceType = "ExternalJobReferenceType.sql";
        internal const string ExchangeRate = "ExchangeRate.sql";
        internal const string PreviousDocumentClass = "PreviousDocumentClass.sql";
        internal const string PreviousDocumentType = "PreviousDocumentType.sql";
        internal const string ProductCode = "ProductCode.sql";
        internal const string Account = "Account.sql";
        internal const string AccountContact = "AccountContact.sql";
        internal const string WarehousePremises = "WarehousePremises.sql";
        internal const string WarehouseAuthorisation = "WarehouseAuthorisation.sql";
        internal const string WarehouseSite = "WarehouseSite.sql";

        internal const string ShipmentType = "ShipmentType.sql";
        internal const string ShipmentCategory = "ShipmentCategory.sql";
        internal const string ShipmentState = "ShipmentState.sql";
        internal const string CommunityTransit = "CommunityTransit.sql";

        internal const string TaxRate = "TaxRate.sql";
        internal const string TaxType = "TaxType.sql";
        internal const string OverrideCode = "OverrideCode.sql";
        internal const string MethodOfPayment = "MethodOfPayment.sql";
        internal const string TaxPaymentMethod = "TaxPaymentMethod.sql";

        internal const string DanPrefix = "DanPrefix.sql";
        internal const string QuasalixSupervisingOffice = "QuasalixSupervisingOffice.sql";
        internal const string SubDivision = "SubDivision.sql";
        internal const string FecInstruction = "FecInstruction.sql";
        internal const string StockRemovalState = "StockRemovalState.sql";

        internal const string CpcMeasureGroup = "CpcMeasureGroup.sql";
        internal const string CpcMeasureType = "CpcMeasureType.sql";
        internal const string MeasureProcessCode = "MeasureProcessCode.sql";
        internal const string CpcMeasureReliefAllowed = "CpcMeasureReliefAllowed.sql";
        internal const string StockRecordEventType = "StockRecordEventType.sql";
        internal const string OceanCarrier = "OceanCarrier.sql";

        internal const string ConsolidationState = "ConsolidationState.sql";
        internal const string ConsolidationType = "ConsolidationType.sql";
        internal const string ConsolidationCategory = "ConsolidationCategory.sql";

        internal const string AirWaybillStatus = "AirWaybillStatus.sql";
        internal const string FwbStatus = "FwbStatus.sql";
        internal const string IataSpecialHandlingCode = "IataSpecialHandlingCode.sql";
        internal const string IataOtherChargeCode = "IataOtherChargeCode.sql";

        /// <summary>
        /// The field name is plural but the file name is singular, MessagingBadge.sql; code must
        /// use the field, not a name guessed from the file.
        /// </summary>
        internal const string MessagingBadges = "MessagingBadge.sql";

        /// <summary>
        /// A separate file from IataOtherChargeCode.sql above, so the maintenance query and the
        /// plain lookup can return different rows or columns.
        /// </summary>
        internal const string IataOtherChargeCodeMaintenance = "IataOtherChargeCodeMaintenance.sql";

        internal const string ConsignmentSecurityDeclarationStatus = "ConsignmentSecurityDeclarationStatus.sql";
        internal const string ScreeningMethod = "ScreeningMethod.sql";

        internal const string RegulatedEntityCategory = "RegulatedEntityCategory.sql";
        internal const string ExemptionCode = "ExemptionCode.sql";

        /// <summary>
        /// The Ncts lists each have their own file, apart from the similarly named general lists
        /// above such as DeclarationType.sql and PreviousDocumentType.sql; DepState.sql is grouped
        /// with them.
        /// </summary>
        internal const string NctsControlResultCode = "NctsControlResultCode.sql";
        internal const string NctsDeclarationType = "NctsDeclarationType.sql";
        internal const string NctsGuaranteeType = "NctsGuaranteeType.sql";
        internal const string NctsPreviousDocumentType = "NctsPreviousDocumentType.sql";
        internal const string NctsProcedureType = "NctsProcedureType.sql";
        internal const string NctsProducedDocumentCode = "NctsProducedDocumentCode.sql";
        internal const string NctsSpecialMentionCode = "NctsSpecialMentionCode.sql";
        internal const string NctsSpecificCircumstanceIndicator = "NctsSpecificCircumstanceIndicator.sql";
        internal const string DepState = "DepState.sql";

        internal const string IcsCode = "IcsCode.sql";

        internal const string JobCostingStatus = "JobCostingStatus.sql";
        internal const string AccrualStatus = "AccrualStatus.sql";
        internal const string SaleStatus = "SaleStatus.sql";
        internal const string JobCostingVatCode = "JobCostingVatCode.sql";
        internal const string AirWaybillText = "AirWaybillText.sql";
        internal const string JobCostingSalesInvoiceStatus = "JobCostingSalesInvoiceStatus.sql";
        internal const string JobCostingTermsOfPayment = "JobCostingTermsOfPayment.sql";
        internal const string JobCostingChargeCode = "JobCostingChargeCode.sql";
        internal const string PurchaseInvoiceStatus = "PurchaseInvoiceStatus.sql";
        /// <summary>
        /// The field name says ActualCostStatus while the file is ActualCost.sql, so searching for
        /// a file named after the field will not find it.
        /// </summary>
        internal const string ActualCostStatus = "ActualCost.sql";
        internal const string TransferBatchStatus = "TransferBatchStatus.sql";
        internal const string AccountingSystem = "AccountingSystem.sql";
        internal const string MovementGuaranteeStatus = "MovementGuaranteeStatus.sql";
        internal const string JobCostingExchangeRate = "JobCostingExchangeRate.sql";
        internal const string NctsStatus = "NctsStatus.sql";
        internal const string VehicleRegistration = "VehicleRegistration.sql";

        /// <summary>
        /// The Cds entries are separate files from the general lists of the same kind, for example
        /// CdsDocumentCode.sql against DocumentCode.sql and CdsTaxType.sql against TaxType.sql.
        /// </summary>
        internal const string CdsInternalDeclarationType = "CdsInternalDeclarationType.sql";
        internal const string CdsDeclarationType = "CdsDeclarationType.sql";
        internal const string CdsDeclarationStatus = "CdsDeclarationStatus.sql";
        internal const string CdsPackageType = "CdsPackageType.sql";
        internal const string CdsAuthorisationHolderType = "CdsAuthorisationHolderType.sql";
        internal const string CdsPreviousDocumentType = "CdsPreviousDocumentType.sql";
        internal const string CdsProcedureCode = "CdsProcedureCode.sql";
        internal const string CdsProcedureAdditionalCode = "CdsProcedureAdditionalCode.sql";
        internal const string CdsPreviousDocumentCategory = "CdsPreviousDocumentCategory.sql";
        internal const string CdsDeliveryTerms = "CdsDeliveryTerms.sql";
        internal const string CdsGuaranteeType = "CdsGuaranteeType.sql";
        internal const string CdsDocumentCode = "CdsDocumentCode.sql";
        internal const string CdsDocumentStatus = "CdsDocumentStatus.sql";
        internal const string CdsAiStatementCode = "CdsAiStatementCode.sql";
        internal const string CdsPreference = "CdsPreference.sql";
        internal const string CdsMethodOfPayment = "CdsMethodOfPayment.sql";
        internal const string CdsTaxType = "CdsTaxType.sql";
        internal const string CdsSupplyChainActorRole = "CdsSupplyChainActorRole.sql";
        internal const string CdsFiscalReferenceRole = "CdsFiscalReferenceRole.sql";
        internal const string CdsMeasurementUnit = "CdsMeasurementUnit.sql";
        internal const string CdsGoodsLocation = "CdsGoodsLocation.sql";
        internal const string CdsAdditionDeduction = "CdsAdditionDeduction.sql";
        /// <summary>
        /// From here to the end the entries are public static fields, not const: their values are
        /// read from the field at run time, any code in the assembly can reassign them, and they
        /// cannot be used where a compile-time constant is required, such as a case label, an
        /// attribute argument or another const.
        /// </summary>
        public static string CdsValuationMethod = "CdsValuationMethod.sql";
        public static string CdsNatureOfTransaction = "CdsNatureOfTransaction.sql";
        public static string CdsRepresentative = "CdsRepresentative.sql";

        public static string DistributedClientSetting = "DistributedClientSetting.sql";

        public static string NctsArrivalStatus = "NctsArrivalStatus.sql";

        public static string CdsDeclarationTemplate = "CdsDeclarationTemplate.sql";
        public static string CdsDeclarationItemFavourite = "CdsDeclarationItemFavourite.sql";

        public static string CtcStatus = "CtcStatus.sql";

        /// <summary>
        /// The field says DeclarationStatus but the file is SafetyAndSecurityStatus.sql; lookups
        /// follow the string.
        /// </summary>
        public static string SafetyAndSecurityDeclarationStatus = "SafetyAndSecurityStatus.sql";
        public static string CdsDeclarationDataElementName = "CdsDeclarationDataElementName.sql";

        public static string SafetyAndSecuritySpecificCircumstanceType = "SafetyAndSecuritySpecificCircumstanceType.sql";
        public static string SafetyAndSecurityTransportMode = "SafetyAndSecurityTransportMode.sql";

        /// <summary>
        /// The file is IcsStatus.sql, which differs from the field name and is separate from
        /// IcsCode.sql above.
        /// </summary>
        public static string IcsDeclarationStatus = "IcsStatus.sql";

        public static string IcsDeclarationTemplate = "IcsDeclarationTemplate.sql";

        /// <summary>
        /// The file name ends in ErrorCodes, plural, while the field name is singular.
        /// </summary>
        public static string InventoryLinkedExportQuasalixErrorCode = "InventoryLinkedExportQuasalixErrorCodes.sql";
    }
}
