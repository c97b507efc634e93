// The service's own data classes behind the data provider contracts (045) that its mappers fill and read;
// no file of this part held them (the CDS PetaPoco provider, 164, keeps its own internal copies). Written from the interfaces.
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    /// <summary>
    /// Like every class here, it is internal, marked [Serializable] and made only of
    /// auto-properties with no constructor. A new instance therefore has null strings, null
    /// references and null lists, and value types hold their defaults. Binary serialization writes
    /// the compiler-generated backing fields, so every property below travels with the object.
    /// </summary>
    [Serializable]
    internal class CdsAdditionalInformationData : ICdsAdditionalInformationData
    {
        public string Code { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The int Order defaults to 0 when a mapper does not set it. Nothing in this class keeps
        /// Order values unique within a list.
        /// </summary>
        public int Order { get; set; }
    }

    /// <summary>
    /// Amount is decimal?, so a null amount can be told apart from an explicit 0. Currency and Code
    /// are independent strings, and nothing checks that they are set together with Amount.
    /// </summary>
    [Serializable]
    internal class CdsAdditionsDeductionsData : ICdsAdditionsDeductionsData
    {
        public string Currency { get; set; }
        public decimal? Amount { get; set; }
        public string Code { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// Both members are plain strings with no format check here; an unset instance carries two
    /// nulls.
    /// </summary>
    [Serializable]
    internal class CdsBankDetailsData : ICdsBankDetailsData
    {
        public string AccountNumber { get; set; }
        public string Identifier { get; set; }
    }

    /// <summary>
    /// The non-nullable Guid ids read as Guid.Empty until assigned. Nothing here checks that
    /// CdsCrmCfspWarehouseDefaultId equals the Id of the warehouse-default object whose
    /// BranchReferences list holds this entry; the mapper filling both must keep them in step.
    /// </summary>
    [Serializable]
    internal class CdsCrmCfspWarehouseDefaultBranchReferenceData : ICdsCrmCfspWarehouseDefaultBranchReferenceData
    {
        public Guid CdsCrmCfspWarehouseDefaultBranchReferenceId { get; set; }
        public Guid CdsCrmCfspWarehouseDefaultId { get; set; }
        public Guid AccountId { get; set; }
        public string Code { get; set; }
    }

    /// <summary>
    /// The Guid? members (SupplementaryBadgeId, RemovalCustomerId) can state "none" as null. The
    /// plain Guid ids cannot, and show Guid.Empty when unset.
    /// </summary>
    [Serializable]
    internal class CdsCrmCfspWarehouseDefaultData : ICdsCrmCfspWarehouseDefaultData
    {
        public Guid CdsCrmCfspWarehouseDefaultId { get; set; }
        public Guid AccountId { get; set; }
        public bool IsCfspTrader { get; set; }
        public bool RequiresSupplementaryDeclarations { get; set; }
        public Guid? SupplementaryBadgeId { get; set; }
        public Guid? RemovalCustomerId { get; set; }
        public bool RequiresFinalSupplementaryDeclarations { get; set; }
        public string CfspAuthorisationNumber { get; set; }
        public string DefaultWarehouseIdentity { get; set; }
        public string DefaultWarehouseSite { get; set; }
        /// <summary>
        /// This list starts null, not empty, so readers must check for null before enumerating. It
        /// is typed as IList of the interface, so any list of any implementation fits, but binary
        /// serialization of this object fails if an element's runtime type is not serializable.
        /// </summary>
        public IList<ICdsCrmCfspWarehouseDefaultBranchReferenceData> BranchReferences { get; set; }
    }

    /// <summary>
    /// The bool flags default to false, so an instance a mapper never filled reads as every option
    /// switched off.
    /// </summary>
    [Serializable]
    internal class CdsCrmDeclarationDefaultData : ICdsCrmDeclarationDefaultData
    {
        public Guid CdsCrmDeclarationDefaultId { get; set; }
        public Guid AccountId { get; set; }
        public Guid? CountryId { get; set; }
        public Guid? RepresentationId { get; set; }
        public Guid? NonInventoryLinkedDeclarationTypeId { get; set; }
        public Guid? InventoryLinkedOceanDeclarationTypeId { get; set; }
        public Guid? PackageTypeId { get; set; }
        public bool IsDeclarant { get; set; }
        public string DefermentNumber { get; set; }
        public bool UseDefermentOnImportDeclaration { get; set; }
        public bool UseEoriOnImportDeclaration { get; set; }
        public bool UseEoriOnExportDeclaration { get; set; }
        public bool UseInsurancePercentage { get; set; }
        /// <summary>
        /// The nullable InsurancePercentage separates "not given" (null) from 0.
        /// UseInsurancePercentage is a separate bool, and nothing here ties the two together; true
        /// with a null percentage is representable.
        /// </summary>
        public decimal? InsurancePercentage { get; set; }
        public string GuaranteeReference { get; set; }
        public string GuaranteeType { get; set; }
        public string DpoAuthorisationNumber { get; set; }
        public bool NoUccGuarantee { get; set; }
        public string OtherGuaranteeReference { get; set; }
        public string CguAuthorisationNumber { get; set; }
        public bool UsePostponedVat { get; set; }
    }

    /// <summary>
    /// One item row of a template. CdsDeclarationTemplateId is a plain Guid that nothing here
    /// compares with the owning template's id, so the mapper must copy it over.
    /// </summary>
    [Serializable]
    internal class CdsDeclarationItemTemplateData : ICdsDeclarationItemTemplateData
    {
        public Guid CdsDeclarationItemTemplateId { get; set; }
        public Guid CdsDeclarationTemplateId { get; set; }
        public Guid DeclarationItemId { get; set; }
        public Guid DeclarationId { get; set; }
        /// <summary>
        /// ItemNumber is an int defaulting to 0. It is not checked for uniqueness within
        /// DeclarationItemTemplates.
        /// </summary>
        public int ItemNumber { get; set; }
        public string CountryOfOrigin { get; set; }
        public string Preference { get; set; }
        public string Quota { get; set; }
        public string GoodsDescription { get; set; }
        /// <summary>
        /// The decimal? amounts and masses keep null distinct from 0. Each currency and unit sits
        /// in its own string with no link to the amount it describes.
        /// </summary>
        public decimal? ItemPrice { get; set; }
        public string StatisticalValueCurrency { get; set; }
        public decimal? StatisticalValue { get; set; }
        public decimal? NetMass { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? SupplementaryUnits { get; set; }
        public string SupplementaryUnitType { get; set; }
        public string ValuationMethod { get; set; }
        public string ValuationIndicators { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public string NatureOfTransaction { get; set; }
        /// <summary>
        /// The party properties (Exporter through Consignor) are interface references that start
        /// null. Any implementation may be assigned, and it must be serializable for this object to
        /// serialize.
        /// </summary>
        public ICdsDeclarationPartyData Exporter { get; set; }
        public ICdsDeclarationPartyData Seller { get; set; }
        public ICdsDeclarationPartyData Buyer { get; set; }
        public ICdsDeclarationPartyData Consignee { get; set; }
        public ICdsDeclarationPartyData Consignor { get; set; }
        public string CommodityCode { get; set; }
        public string CountryPreferentialOrigin { get; set; }
        public string CusCode { get; set; }
        public string ItemPriceCurrency { get; set; }
        public string UndgCode { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// All the collections below start as null rather than empty. Code reading a partly mapped
        /// item should treat null as "no entries".
        /// </summary>
        public IList<ICdsCommodityAdditionalCodeData> CommodityAdditionalCodes { get; set; }
        public string ProcedureCode { get; set; }
        public IList<ICdsProcedureCodeData> AdditionalProcedureCodes { get; set; }
        public IList<ICdsPreviousDocumentData> PreviousDocuments { get; set; }
        public IList<ICdsContainerData> Containers { get; set; }
        public IList<ICdsPackageData> Packages { get; set; }
        public IList<ICdsFiscalReferenceData> FiscalReferences { get; set; }
        public IList<ICdsSupplyChainActorData> SupplyChainActors { get; set; }
        public IList<ICdsAdditionsDeductionsData> AdditionsAndDeductions { get; set; }
        public IList<ICdsAdditionalInformationData> AdditionalInformation { get; set; }
        public IList<ICdsDocumentCertificateAuthorisationReferenceData> DocumentCertificateAuthorisationReferences { get; set; }
        public IList<ICdsTaxlineData> Taxlines { get; set; }
    }

    /// <summary>
    /// Country and Order are independent. Order defaults to 0 and nothing here sorts or
    /// deduplicates routing entries.
    /// </summary>
    [Serializable]
    internal class CdsDeclarationRoutingCountryData : ICdsDeclarationRoutingCountryData
    {
        public string Country { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// A seal entry pairs a string with an int Order; an unfilled one reads as null and 0.
    /// </summary>
    [Serializable]
    internal class CdsDeclarationSealData : ICdsDeclarationSealData
    {
        public string IdentificationNumber { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// The header of a template, with nested parties, lists and the item rows in
    /// DeclarationItemTemplates. The whole graph is serializable only if every object assigned to
    /// its interface-typed members is.
    /// </summary>
    [Serializable]
    internal class CdsDeclarationTemplateData : ICdsDeclarationTemplateData
    {
        public Guid CdsDeclarationTemplateId { get; set; }
        /// <summary>
        /// TemplateAccountId is Guid?, so a template can be stored with no account (null). The Guid
        /// ids InternalDeclarationTypeId and DeclarationStatusId instead fall back to Guid.Empty.
        /// </summary>
        public Guid? TemplateAccountId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Guid InternalDeclarationTypeId { get; set; }
        public Guid DeclarationStatusId { get; set; }
        public string BadgeCode { get; set; }
        public string DeclarationType { get; set; }
        public DateTime? AcceptanceDate { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public string TraderReference { get; set; }
        public ICdsDeclarationPartyData Exporter { get; set; }
        public ICdsDeclarationPartyData Importer { get; set; }
        public ICdsDeclarationPartyData Seller { get; set; }
        public ICdsDeclarationPartyData Buyer { get; set; }
        public ICdsDeclarationPartyData Declarant { get; set; }
        public ICdsDeclarationPartyData Representative { get; set; }
        public ICdsDeclarationPartyData Consignee { get; set; }
        public ICdsDeclarationPartyData Consignor { get; set; }
        public ICdsDeclarationPartyData Carrier { get; set; }
        public string SpecificCircumstanceType { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// Representation is a plain int (default 0), while the transport mode and type fields
        /// beside it are int? and can be null. The two kinds must be read differently when unset.
        /// </summary>
        public int Representation { get; set; }
        public int? TransportTypeOnArrival { get; set; }
        public string TransportIdentityOnArrival { get; set; }
        public int? BorderTransportMode { get; set; }
        public string TransportCountryAtBorder { get; set; }
        public int? InlandTransportMode { get; set; }
        public int? TotalPackages { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public string InvoiceCurrency { get; set; }
        public decimal? InvoiceTotal { get; set; }
        public string DeliveryTerms { get; set; }
        public string DeliveryTermsUnLocation { get; set; }
        public string DeliveryTermsLocation { get; set; }
        public decimal? ExchangeRate { get; set; }
        public string NatureOfTransaction { get; set; }
        public string FirstDeferment { get; set; }
        public string SecondDeferment { get; set; }
        public string WarehouseIdentity { get; set; }
        public string WarehouseSite { get; set; }
        public string SupervisingOffice { get; set; }
        public IList<ICdsAuthorisationHolderData> AuthorisationHolders { get; set; }
        public IList<ICdsContainerData> Containers { get; set; }
        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable, so an instance whose creation data was never
        /// mapped reports Guid.Empty and DateTime.MinValue (1 January of year 1). ModifiedBy and
        /// ModifiedOn use null for "never modified".
        /// </summary>
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// RowVersion is a plain int carried with the data. Nothing in this class changes or
        /// compares it.
        /// </summary>
        public int RowVersion { get; set; }
        public IList<ICdsDeclarationItemTemplateData> DeclarationItemTemplates { get; set; }
        public IList<ICdsGuaranteeData> Guarantees { get; set; }
        public IList<ICdsFiscalReferenceData> AdditionalFiscalReferences { get; set; }
        public IList<ICdsSupplyChainActorData> AdditionalSupplyChainActors { get; set; }
        public IList<ICdsPreviousDocumentData> PreviousDocuments { get; set; }
        public IList<ICdsDeclarationRoutingCountryData> RoutingCountries { get; set; }
        public IList<ICdsDeclarationSealData> Seals { get; set; }
        public IList<ICdsAdditionalInformationData> AdditionalInformation { get; set; }
        /// <summary>
        /// ValueBuildUp is a single optional object, null until a mapper creates one.
        /// </summary>
        public ICdsValueBuildUpData ValueBuildUp { get; set; }
        public int? TransportTypeOnDeparture { get; set; }
        public string TransportIdentityOnDeparture { get; set; }
        public decimal? GrossMass { get; set; }
        public string OfficeOfExit { get; set; }
        /// <summary>
        /// CdsAcceptanceDate and AcceptanceDate are both DateTime? and are set independently.
        /// Nothing here copies one into the other.
        /// </summary>
        public DateTime? CdsAcceptanceDate { get; set; }
        public string GoodsLocationCountry { get; set; }
        public string GoodsLocationType { get; set; }
        public string GoodsLocationQualifier { get; set; }
        public string GoodsLocationIdentifier { get; set; }
        public string GoodsLocationDetail { get; set; }
        public Guid? DeclarationRegimeId { get; set; }
        public string PresentationOffice { get; set; }
        public decimal? TotalNetMass { get; set; }
        public decimal? AncillaryCharges { get; set; }
        public int? TransportTypeAtBorder { get; set; }
        public string TransportIdentityAtBorder { get; set; }
        /// <summary>
        /// StatusDateTime is non-nullable, unlike the other dates nearby, and reads as
        /// DateTime.MinValue when not set.
        /// </summary>
        public DateTime StatusDateTime { get; set; }
        public string MasterUcr { get; set; }
        public DateTime? EntryDate { get; set; }
        /// <summary>
        /// The duty, VAT and revenue totals are all decimal?, so null means "no figure" rather than
        /// 0. No total is computed from the others here.
        /// </summary>
        public decimal? TotalDuty { get; set; }
        public decimal? DutyPaid { get; set; }
        public decimal? TotalVat { get; set; }
        public decimal? TotalAssessedVat { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? TotalOther { get; set; }
        public decimal? OtherPaid { get; set; }
        public decimal? TotalRevenue { get; set; }
        /// <summary>
        /// TaxTypeStatusCode is an int, whereas CdsTaxStatusData.TaxStatusCode is a string. Moving
        /// a value between them needs an explicit conversion.
        /// </summary>
        public int TaxTypeStatusCode { get; set; }
        /// <summary>
        /// This is the only list declared as the concrete List&lt;string&gt; rather than an IList.
        /// Like the others it starts null.
        /// </summary>
        public List<string> AssociatedMovementReferenceNumbers { get; set; }
        public bool DeclarationCreatedUsingApi { get; set; }
    }

    /// <summary>
    /// The two deferment strings are independent; either, both or neither may be null.
    /// </summary>
    [Serializable]
    internal class CdsDefermentDetailsData : ICdsDefermentDetailsData
    {
        public string FirstDeferment { get; set; }
        public string SecondDeferment { get; set; }
    }

    /// <summary>
    /// Order is an int defaulting to 0. Quantity (decimal?) and ValidityDate (DateTime?) may be
    /// null, and Unit is not checked against Quantity.
    /// </summary>
    [Serializable]
    internal class CdsDocumentCertificateAuthorisationReferenceData : ICdsDocumentCertificateAuthorisationReferenceData
    {
        public string Type { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
        public string Status { get; set; }
        public string Reason { get; set; }
        public decimal? Quantity { get; set; }
        public string Unit { get; set; }
        public DateTime? ValidityDate { get; set; }
        public string IssuingAuthority { get; set; }
    }

    /// <summary>
    /// ReportingPeriod is a non-nullable DateTime, so an unset value shows as DateTime.MinValue,
    /// not null.
    /// </summary>
    [Serializable]
    internal class CdsFinalSupplementaryDeclarationDetailsData : ICdsFinalSupplementaryDeclarationDetailsData
    {
        public Guid CdsFinalSupplementaryDeclarationDetailsId { get; set; }
        public Guid CdsDeclarationId { get; set; }
        public string AuthorisedTraderEori { get; set; }
        public DateTime ReportingPeriod { get; set; }
        public string BranchReference { get; set; }
    }

    /// <summary>
    /// GoodsLocationCountryId is a Guid here, while the template keeps GoodsLocationCountry as a
    /// string. Mapping between them needs a lookup outside this class.
    /// </summary>
    [Serializable]
    internal class CdsGoodsLocationData : ICdsGoodsLocationData
    {
        public Guid GoodsLocationId { get; set; }
        public string Description { get; set; }
        public Guid GoodsLocationCountryId { get; set; }
        public string GoodsLocationType { get; set; }
        public string GoodsLocationQualifier { get; set; }
        public string GoodsLocationIdentifier { get; set; }
        public string GoodsLocation { get; set; }
        public Guid? DefaultShedId { get; set; }
        /// <summary>
        /// IsDefault is a plain bool. Nothing here stops several locations from being marked
        /// default.
        /// </summary>
        public bool IsDefault { get; set; }
    }

    /// <summary>
    /// The amounts and PaymentDueDate are non-nullable, so a missing value cannot be told apart
    /// from 0 or DateTime.MinValue. ObligationReferences starts null.
    /// </summary>
    [Serializable]
    internal class CdsHeaderLevelTaxData : ICdsHeaderLevelTaxData
    {
        public decimal PaymentTaxAssessedAmount { get; set; }
        public decimal PaymentAmount { get; set; }
        public DateTime PaymentDueDate { get; set; }
        public string PaymentReference { get; set; }
        public IList<string> ObligationReferences { get; set; }
    }

    /// <summary>
    /// ItemNumber is an int defaulting to 0, and nothing here links it to an item template's
    /// ItemNumber. DutyVat starts null.
    /// </summary>
    [Serializable]
    internal class CdsItemLevelTaxData : ICdsItemLevelTaxData
    {
        public int ItemNumber { get; set; }
        public IList<ICdsMessageDutyVatData> DutyVat { get; set; }
    }

    /// <summary>
    /// Request and Notification are separate optional references; either may be null in a given
    /// message. HeliosMessageId is Guid? and null when absent.
    /// </summary>
    [Serializable]
    internal class CdsMessageData : ICdsMessageData
    {
        public Guid CdsMessageLogId { get; set; }
        public Guid CdsDeclarationId { get; set; }
        public int MessageLogId { get; set; }
        public string MessageType { get; set; }
        public string MessageAction { get; set; }
        public DateTime CreatedOn { get; set; }
        public ICdsMessageRequestData Request { get; set; }
        public ICdsMessageNotificationData Notification { get; set; }
        public Guid? HeliosMessageId { get; set; }
    }

    /// <summary>
    /// Every numeric member is a non-nullable decimal, so an unset amount or rate reads as 0. No
    /// value is derived from the others inside the class.
    /// </summary>
    [Serializable]
    internal class CdsMessageDutyVatData : ICdsMessageDutyVatData
    {
        public decimal AdValoremTaxBaseAmount { get; set; }
        public decimal DeductAmount { get; set; }
        public string Preference { get; set; }
        public decimal TaxRate { get; set; }
        public string TypeCode { get; set; }
        public decimal PaymentTaxAssessedAmount { get; set; }
        public decimal PaymentAmount { get; set; }
    }

    /// <summary>
    /// Result refers to the same interface type, so results form a chain that ends at a null
    /// Result. Code walking the chain must stop at null.
    /// </summary>
    [Serializable]
    internal class CdsMessageNotificationAdditionalInformationResultData : ICdsMessageNotificationAdditionalInformationResultData
    {
        public string Code { get; set; }
        public int Item { get; set; }
        public string Description { get; set; }
        public ICdsMessageNotificationAdditionalInformationResultData Result { get; set; }
    }

    /// <summary>
    /// Errors, BankDetails and TaxDetails are optional references that start null.
    /// DeclarationStatusCode is an int defaulting to 0, and ActionDateUtc is a non-nullable
    /// DateTime.
    /// </summary>
    [Serializable]
    internal class CdsMessageNotificationData : ICdsMessageNotificationData
    {
        public string Gateway { get; set; }
        public string Direction { get; set; }
        public Guid MessageLogIdentifier { get; set; }
        public bool MessageAcknowledged { get; set; }
        public string NotificationType { get; set; }
        public string NotificationDescription { get; set; }
        public string LocalReferenceNumber { get; set; }
        public ICdsBankDetailsData BankDetails { get; set; }
        public ICdsTaxDetailsData TaxDetails { get; set; }
        public ICdsNotificationMessageErrorsData Errors { get; set; }
        public IList<ICdsNotificationMessageAdditionalInformationData> AdditionalInformation { get; set; }
        public DateTime ActionDateUtc { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string CorrelationIdentifier { get; set; }
        public string MessageStatus { get; set; }
        public int DeclarationStatusCode { get; set; }
    }

    /// <summary>
    /// SubmittedOn is non-nullable and reads as DateTime.MinValue when not mapped. RequestMessage
    /// is kept as a plain string.
    /// </summary>
    [Serializable]
    internal class CdsMessageRequestData : ICdsMessageRequestData
    {
        public string SubmittedBy { get; set; }
        public DateTime SubmittedOn { get; set; }
        public string RequestMessage { get; set; }
    }

    /// <summary>
    /// LimitDateTime is non-nullable, so an absent limit appears as DateTime.MinValue.
    /// AdditionalInformationResult may be null or the head of a Result chain.
    /// </summary>
    [Serializable]
    internal class CdsNotificationMessageAdditionalInformationData : ICdsNotificationMessageAdditionalInformationData
    {
        public string StatementCode { get; set; }
        public string StatementDescription { get; set; }
        public DateTime LimitDateTime { get; set; }
        public string StatementTypeCode { get; set; }
        public ICdsMessageNotificationAdditionalInformationResultData AdditionalInformationResult { get; set; }
    }

    /// <summary>
    /// Results starts null. Its elements use the same interface as the notification's
    /// AdditionalInformation list.
    /// </summary>
    [Serializable]
    internal class CdsNotificationMessageAdditionalInformationGroupData : ICdsNotificationMessageAdditionalInformationGroupData
    {
        public IList<ICdsNotificationMessageAdditionalInformationData> Results { get; set; }
    }

    /// <summary>
    /// Results holds more objects of this same interface, so errors can nest into a tree whose
    /// leaves have a null or empty Results. Recursive readers must handle both.
    /// </summary>
    [Serializable]
    internal class CdsNotificationMessageErrorsData : ICdsNotificationMessageErrorsData
    {
        public IList<ICdsNotificationMessageAdditionalInformationGroupData> AdditionalInformationGroups { get; set; }
        public IList<ICdsNotificationMessageErrorsData> Results { get; set; }
        /// <summary>
        /// Item is an int defaulting to 0. The string fields are unvalidated and may each be null.
        /// </summary>
        public int Item { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
        public string Category { get; set; }
    }

    /// <summary>
    /// AcceptanceDate and CreatedOn are non-nullable, while ModifiedOn and ModifiedBy use null for
    /// "never modified". IsDeleted is a flag on the record, and nothing here removes or filters
    /// deleted entries.
    /// </summary>
    [Serializable]
    internal class CdsOfflineImportDeclarationData : ICdsOfflineImportDeclarationData
    {
        public Guid CdsOfflineImportDeclarationId { get; set; }
        public string DeclarationType { get; set; }
        public Guid? AuthorisedTraderId { get; set; }
        public Guid? WarehouseSiteId { get; set; }
        public string UniqueConsignmentReference { get; set; }
        public string UniqueConsignmentReferencePart { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string WarehouseAuthorisation { get; set; }
        public DateTime AcceptanceDate { get; set; }
        public string CustomsProcedureCode { get; set; }
        public string MovementReferenceNumber { get; set; }
        public bool IsCfsp { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public int RowVersion { get; set; }
        public string AgentBranchReference { get; set; }
        public bool IsDeleted { get; set; }
    }

    /// <summary>
    /// IsPva is bool?, giving three states: true, false and null (not stated). The lists and nested
    /// references all start null.
    /// </summary>
    [Serializable]
    internal class CdsTaxDetailsData : ICdsTaxDetailsData
    {
        public IList<ICdsHeaderLevelTaxData> HeaderLevelTax { get; set; }
        public IList<ICdsItemLevelTaxData> ItemLevelTax { get; set; }
        public ICdsTaxStatusData TaxStatus { get; set; }
        public ICdsDefermentDetailsData DefermentDetails { get; set; }
        public bool? IsPva { get; set; }
    }

    /// <summary>
    /// Both members are strings. The code is not parsed to a number here.
    /// </summary>
    [Serializable]
    internal class CdsTaxStatusData : ICdsTaxStatusData
    {
        public string TaxStatusCode { get; set; }
        public string TaxStatusDescription { get; set; }
    }

    /// <summary>
    /// The tax amounts are decimal?, so null and 0 differ. Order defaults to 0 and is not checked
    /// for uniqueness across a Taxlines list.
    /// </summary>
    [Serializable]
    internal class CdsTaxlineData : ICdsTaxlineData
    {
        public string Type { get; set; }
        public string MethodOfPayment { get; set; }
        public decimal? TaxBaseQuantity { get; set; }
        public decimal? TaxPayable { get; set; }
        public decimal? Total { get; set; }
        public string TaxBaseCurrency { get; set; }
        public decimal? TaxBaseAmount { get; set; }
        public int Order { get; set; }
        public string SpecificTaxMeasure { get; set; }
    }

    /// <summary>
    /// Each charge is spread over separate amount, currency and code properties.
    /// AirTransportCostsCurrency is declared last but belongs with the air transport members.
    /// Nothing here requires a currency or code when an amount is set.
    /// </summary>
    [Serializable]
    internal class CdsValueBuildUpData : ICdsValueBuildUpData
    {
        public string ApportionmentMode { get; set; }
        public string AirportOfLoading { get; set; }
        public decimal? AirTransportCosts { get; set; }
        public string AirTransportCostsCode { get; set; }
        public string FreightChargesCurrency { get; set; }
        public decimal? FreightCharges { get; set; }
        public string HandlingChargesCurrency { get; set; }
        public decimal? HandlingCharges { get; set; }
        public string HandlingChargesCode { get; set; }
        public string AllowableDiscountCurrency { get; set; }
        public decimal? AllowableDiscountAmount { get; set; }
        public string AllowableDiscountAmountCode { get; set; }
        /// <summary>
        /// The discount can be given as an amount or as a percentage, each with its own code.
        /// Nothing here prevents both being set or chooses between them.
        /// </summary>
        public decimal? AllowableDiscountPercentage { get; set; }
        public string AllowableDiscountPercentageCode { get; set; }
        public string InsuranceCurrency { get; set; }
        public decimal? Insurance { get; set; }
        public string InsuranceCode { get; set; }
        public string OtherChargesCurrency { get; set; }
        public decimal? OtherCharges { get; set; }
        public string OtherChargesCode { get; set; }
        public string VatAdjustmentCurrency { get; set; }
        public decimal? VatAdjustment { get; set; }
        public string VatAdjustmentCode { get; set; }
        /// <summary>
        /// OtherAdditionsAndDeductions starts null. Its elements use the same interface as the
        /// item-level AdditionsAndDeductions list.
        /// </summary>
        public IList<ICdsAdditionsDeductionsData> OtherAdditionsAndDeductions { get; set; }
        public string AirTransportCostsCurrency { get; set; }
    }
}
