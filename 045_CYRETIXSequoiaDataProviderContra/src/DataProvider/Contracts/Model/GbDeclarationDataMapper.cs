/*
 * Declares the GB SAD response model and its parts. IGbSadHeaderData flattens header values into
 * text codes and amounts, turning each party into name, street, city, post code, country,
 * identifier and tax ID strings. IGbSadResponseData is the aggregate. It holds identity and status
 * fields and one list per kind of child record: documents, warnings, errors, persons and payment
 * methods. Further lists hold security references, notifications, amendments, split consignments,
 * UCR numbers, warehousing responses, accounting rejections and positive and negative control
 * responses. The acceptance summary types sit beside it and total the items, amounts and
 * amendments. IGbDeclarationData also reaches them through its SadResponse and
 * SadAcceptanceSummary properties.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{

    /// <summary>
    /// Holds currencies and countries as code strings, where IGbDeclarationData holds Guid links,
    /// so filling this header needs those Guids looked up as codes.
    /// </summary>
    public interface IGbSadHeaderData
    {
        string DeclarationUcr { get; set; }

        string DeclarationUcrPart { get; set; }

        System.Guid TypeId { get; set; }

        string ConsignorName { get; set; }

        string ConsignorStreet { get; set; }

        string ConsignorCity { get; set; }

        string ConsignorPostCode { get; set; }

        string ConsignorCountryCode { get; set; }

        string DeclarantIdentifier { get; set; }

        string DeclarantName { get; set; }

        string DeclarantStreet { get; set; }

        string DeclarantCity { get; set; }

        string DeclarantPostCode { get; set; }

        string DeclarantCountryCode { get; set; }

        string DeclarantTaxId { get; set; }

        decimal? AirTransportCosts { get; set; }

        string TransportIdentity { get; set; }

        string TransportNationality { get; set; }

        string TransportMode { get; set; }

       string ForeignAirport { get; set; }

        string ConsigneeIdentifier { get; set; }

        string ConsigneeName { get; set; }

        string ConsigneeStreet { get; set; }

        string ConsigneeCity { get; set; }

        string ConsigneePostCode { get; set; }

        string ConsigneeCountryCode { get; set; }

        string ConsigneeTaxId { get; set; }

        string ConsignorIdentifier { get; set; }

        string ConsignorTaxId { get; set; }

        string ExeCountry { get; set; }

        string PlaceOfLoading { get; set; }

        string FreightApportionmentCode { get; set; }

        /// <summary>
        /// A non-nullable decimal here, while IGbDeclarationData.InvoiceAmount is nullable, so
        /// copying a null value needs an explicit fallback.
        /// </summary>
        decimal InvoiceAmount { get; set; }

        string InvoiceCurrencyCode { get; set; }

        decimal? FreightChargeAmount { get; set; }

        string FreightChargeCurrency { get; set; }

        decimal? InsuranceAmount { get; set; }

        string InsuranceCurrencyCode { get; set; }

        decimal? DiscountAmount { get; set; }

        /// <summary>
        /// Decimal, matching IGbDeclarationData but not the double in IDeclarationValueBuildupData.
        /// </summary>
        decimal? DiscountPercent { get; set; }

        string DiscountCurrencyCode { get; set; }

        decimal? OtherChargesDeductionsAmount { get; set; }

        string OtherChargesDeductionsCurrencyCode { get; set; }

        decimal? VatValueAdjustmentAmount { get; set; }

        string VatValueAdjustmentCurrencyCode { get; set; }

        string FirstDefermentPrefix { get; set; }

        string FirstDefermentNumber { get; set; }

        string SecondDefermentPrefix { get; set; }

        string SecondDefermentNumber { get; set; }
    }

    public interface IGbSadResponseData
    {
        /// <summary>
        /// Optional, while DeclarationId, BadgeId and StateId below are required Guids.
        /// </summary>
        System.Guid? DataMapperId { get; set; }

        string DataSetId { get; set; }

        string DeclarationType { get; set; }

        System.Guid DeclarationId { get; set; }

        System.Guid BadgeId { get; set; }

        System.Guid StateId { get; set; }

        string ReferenceNumber { get; set; }

        string DeclarationUcr { get; set; }

        /// <summary>
        /// Every child collection is an IList of interfaces, and the interface does not require any
        /// of them to be non-null.
        /// </summary>
        IList<IGbDocumentData> Documents { get; set; }

        string AuthorisationReference { get; set; }

        string DeclarationStatus { get; set; }

        string DeclarationStatusReason { get; set; }

        IList<IGbWarningResponseData> Warnings { get; set; }
        
        /// <summary>
        /// The client function is a single object, not a list.
        /// </summary>
        IGbClientFunctionData ClientFunction { get; set; }

        IList<IGbErrorResponseData> Errors { get; set; }

        IList<IGbPersonData> Persons { get; set; }

        IList<IGbPaymentMethodData> PaymentMethods { get; set; }

        IList<IGbSecurityReferenceData> SecurityReferences { get; set; }

        IList<IGbNotificationData> Notifications { get; set; }

        IList<IGbAmendmentResponseData> AmendmentResponses { get; set; }

        IList<IGbSplitConsignmentReferenceData> SplitConsignmentReferences { get; set; }
        
        IList<IGbOtherUcrNumberData> UcrNumbers { get; set; }

        IList<IGbDeclarationWarehousingResponseData> WarehouseResponses { get; set; }

        IGbExportConsolidationData ExportConsolidation { get; set; }

        IList<IGbAccountingRejectionData> AccountingRejections { get; set; }

        /// <summary>
        /// Reuses the export control response types, so these entries carry the same message,
        /// action, movement and operation fields.
        /// </summary>
        IList<IExportControlPositiveResponseData> PositiveResponses { get; set; }

        IList<IExportControlNegativeResponseData> NegativeResponses { get; set; }

    }

    public interface IGbSadAcceptanceSummaryData
    {
        System.Guid SadAcceptanceSummaryId { get; set; }
        string DeclarationUcr { get; set; }
        string MasterUcr { get; set; }
        int TotalItemsOnDeclaration { get; set; }
        /// <summary>
        /// Totals are non-nullable, so an acceptance summary always carries numbers even where none
        /// were given.
        /// </summary>
        decimal TotalPaidBasedOnCalculationReceived { get; set; }
        int TotalAmendments { get; set; }
        string Turn { get; set; }
        /// <summary>
        /// Holds one tax-specific breakdown per entry, each with its own paid amounts and text
        /// codes.
        /// </summary>
        IList<IGbSadAcceptanceSummaryTaxSpecificData> SadAcceptanceSummaryTaxSpecific { get; set; }
    }

    public interface IGbSadAcceptanceSummaryTaxSpecificData
    {
        System.Guid TaxTypedSummaryId { get; set; }
        decimal AmountPaidCurrency { get; set; }
        decimal AmountPaidBasedOnCalculationReceived { get; set; }
        string TaxType { get; set; }
        string PaymentType { get; set; }
        string TaxCategory { get; set; }
        string TaxReference { get; set; }
        string ReasonCode { get; set; }
    }

    /// <summary>
    /// A person is identified by the Turn, qualifier and function code strings.
    /// </summary>
    public interface IGbPersonData
    {
        System.Guid PersonId { get; set; }

        string Turn { get; set; }

        string Qualifier { get; set; }

        string FunctionCode { get; set; }
    }

    public interface IGbNotificationData
    {
        System.Guid NotificationId { get; set; }

        string PleaEndDate { get; set; }

        string Turn { get; set; }
    }

    public interface IGbWarningResponseData
    {
        System.Guid SadWarningResponseId { get; set; }

        /// <summary>
        /// ItemElement is a nullable bool, so it has three states: true, false and unset.
        /// </summary>
        bool? ItemElement { get; set; }

        int? NumberOfRepeats { get; set; }

        /// <summary>
        /// The segment number is required, as in IGbErrorResponseData, while the other position
        /// fields are nullable.
        /// </summary>
        int SegmentNumber { get; set; }

        string SegmentTag { get; set; }

        int? ComponentNumber { get; set; }

        int? ItemNumber { get; set; }

        int? PaymentNumber { get; set; }

        string WarningCode { get; set; }

        string WarningText { get; set; }
    }

    public interface IGbClientFunctionData
    {
        System.Guid ClientFunctionId { get; set; }

        bool ClientAssessmentRequired { get; set; }

        int? ItemNumber { get; set; }
    }

    public interface IGbDocumentData
    {
        System.Guid DocumentId { get; set; }

        string DocumentClass { get; set; }

        string AdditionalProtocols { get; set; }

        string AdditionalRequirement { get; set; }

        string AdditionalConditions { get; set; }

        /// <summary>
        /// ItemId is a string here but a Guid on IGbDeclarationItemData, so matching documents to
        /// items needs a parse or a format step.
        /// </summary>
        string ItemId { get; set; }
    }

    public interface IGbPaymentMethodData
    {
        System.Guid PaymentMethodId { get; set; }

        string Code { get; set; }

        /// <summary>
        /// RepeatCount is a non-nullable int on the payment method, security reference and split
        /// consignment types alike.
        /// </summary>
        int RepeatCount { get; set; }
    }

    public interface IGbSecurityReferenceData
    {
        System.Guid SecurityReferenceId { get; set; }

        int RepeatCount { get; set; }
    }

    public interface IGbSplitConsignmentReferenceData
    {
        System.Guid SplitDeclarationReferenceId { get; set; }

        int RepeatCount { get; set; }
    }

    /// <summary>
    /// Holds only its Guid key and no other fields.
    /// </summary>
    public interface IGbOtherUcrNumberData
    {
        System.Guid UcrNumberId { get; set; }
    }

    public interface IGbExportConsolidationData
    {
        System.Guid ExportConsolidationId { get; set; }
        string ConsolidationReference { get; set; }
        /// <summary>
        /// Consolidation reference and EPU number are plain strings.
        /// </summary>
        string EpuNumber { get; set; }
    }
}
