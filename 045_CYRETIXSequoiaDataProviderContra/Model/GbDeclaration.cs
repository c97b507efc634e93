/*
 * Declares a GB declaration aggregate together with a small identifier type. The declaration holds
 * audit fields, a badge, three parties, UCR text and value build-up charges. It also holds
 * deferment numbers, status fields, a list of items, a response, an acceptance summary and
 * external references. The value build-up appears twice, as flattened amount and currency fields
 * and as a nested ValueBuildup object. Nothing in the interface keeps the two copies in step, so
 * code that changes one must update the other.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
	 public interface IGbDeclarationData

	 {
	      System.Guid DeclarationId { get; set; }
        System.Guid DeclarationTypeId { get; set; }
	 		System.Guid CreatedBy { get; set; }
        System.DateTime CreatedOn { get; set; }
        System.Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
        System.Guid BadgeId { get; set; }
        /// <summary>
        /// Consignee, consignor and declarant all use the same party interface.
        /// </summary>
        IDeclarationPartyData Consignee { get; set; }
        IDeclarationPartyData Consignor { get; set; }
        IDeclarationPartyData Declarant { get; set; }
        string DeclarationUcr { get; set; }
        string DeclarationUcrPartNumber { get; set; }
        string MasterUcr { get; set; }
        /// <summary>
        /// The build-up key is non-nullable here, while the matching charge fields are all
        /// nullable.
        /// </summary>
        System.Guid ValueBuildUpId { get; set; }
        System.Guid? ForeignAirportId { get; set; }
        System.Guid? InvoiceAmountCurrencyId { get; set; }
        decimal? InvoiceAmount { get; set; }
        System.Guid? TransportModeAtBorderId { get; set; }
        decimal? AirTransportCosts { get; set; }
        decimal? DiscountAmount { get; set; }
        System.Guid? DiscountCurrencyId { get; set; }
        /// <summary>
        /// DiscountPercent is decimal here but double in IDeclarationValueBuildupData, so syncing
        /// the flattened and nested copies needs a cast.
        /// </summary>
        decimal? DiscountPercent { get; set; }
        decimal? FreightChargeAmount { get; set; }
        System.Guid? FreightChargeCurrencyId { get; set; }
        decimal? InsuranceAmount { get; set; }
        System.Guid? InsuranceCurrencyId { get; set; }
        decimal? OtherChargesDeductionsAmount { get; set; }
        System.Guid? OtherChargesDeductionsCurrencyId { get; set; }
        decimal? VatValueAdjustmentAmount { get; set; }
        System.Guid? VatValueAdjustmentCurrencyId { get; set; }
        string FreightApportionmentCode { get; set; }
        string FirstDefermentPrefix { get; set; }
        string FirstDefermentNumber { get; set; }
        string SecondDefermentPrefix { get; set; }
        string SecondDefermentNumber { get; set; }
        /// <summary>
        /// Status is held both as text and as an optional Guid, with an optional timestamp.
        /// </summary>
        string DeclarationStatus { get; set; }
        Guid? DeclarationStatusId { get; set; }
        DateTime? DeclarationStatusDateTime { get; set; }
        /// <summary>
        /// Items each carry their own tax lines, previous documents and packages, so the
        /// declaration owns a three-level tree.
        /// </summary>
        IList<IGbDeclarationItemData> DeclarationItems { get; set; }
        IGbSadResponseData SadResponse { get; set; }
        string TraderReference { get; set; }
        Guid? DispatchCountryId { get; set; }
        Guid? GoodsLocationPortId { get; set; }
        Guid? GoodsLocationShedId { get; set; }
        /// <summary>
        /// These two Guids are non-nullable and always hold a value, unlike most other links here.
        /// </summary>
        Guid TypeSubDivisionsId { get; set; }
        Guid DeclarantRepresentationId { get; set; }
        IDeclarationValueBuildupData ValueBuildup { get; set; }
        Guid? DeclarationCurrencyId { get; set; }
        int? TotalPackages { get; set; }
        Guid? PreClearanceDeclarationStatusId { get; set; }
        /// <summary>
        /// External references are plain strings with no type information.
        /// </summary>
        IList<string> ExternalReferences { get; set; }
        IGbSadAcceptanceSummaryData SadAcceptanceSummary { get; set; }
    }

	 /// <summary>
	 /// Carries only the keys that identify a declaration: its Guid, UCR text, UCR part and badge.
	 /// </summary>
	 public interface IGbDeclarationIdentifierData
	 {
	    System.Guid DeclarationId{ get; set; }
	    string DeclarationUcr { get; set; }
	    /// <summary>
	    /// Named DeclarationUcrPart here but DeclarationUcrPartNumber on IGbDeclarationData, so
	    /// mappings must pair them by hand.
	    /// </summary>
	    string DeclarationUcrPart { get; set; }
	    System.Guid BadgeId { get; set; }
	}
}
