/*
 * Declares declaration details attached to a stock record. It holds optional links to an
 * associated stock declaration, a stock declaration and two other declarations, plus a declaration
 * type lookup. Its header fields cover references, representation, dispatch, invoice, delivery,
 * transport, transaction and apportionment. Unlike IAssociatedStockDeclaration, most charges here
 * carry an amount as well as a code, and the allowable discount also has a percentage.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    /// <summary>
    /// IAssociatedStockRecordDeclaration entity object
    /// </summary>
    public interface IAssociatedStockRecordDeclaration : ISequoiaEntity
    {
        /// <summary>
        /// All four links are nullable here, whereas IAssociatedStockDeclaration requires
        /// StockDeclarationId.
        /// </summary>
        Guid? AssociatedStockDeclarationId { get; set; }

        Guid? StockDeclarationId { get; set; }

        Guid? CdsDeclarationId { get; set; }

        Guid? CdsOfflineImportDeclarationId { get; set; }

        /// <summary>
        /// Holds the lookup object itself, the same type that IAssociatedStockDeclaration exposes
        /// as InternalDeclarationType.
        /// </summary>
        ICdsInternalDeclarationTypeLookup InternalDeclarationTypeId { get; set; }

        string MovementRefenceNumber { get; set; }

        string DeclarationUcr { get; set; }

        string Representation { get; set; }

        string TraderReference { get; set; }

        string DispatchCountry { get; set; }

        string InvoiceCurrency { get; set; }

        decimal? InvoiceTotal { get; set; }

        string DeliveryTerms { get; set; }

        string DeliveryTermsLocode { get; set; }

        string DeliveryTermsLocation { get; set; }

        string BorderTransportCountry { get; set; }

        string BorderTransportMode { get; set; }

        string NatureOfTransaction { get; set; }

        /// <summary>
        /// A non-nullable int, so an unset mode reads as 0; compare the string ApportionmentMode on
        /// IAssociatedStockDeclaration.
        /// </summary>
        int ApportionmentMode { get; set; }

        string AirportOfLoading { get; set; }

        decimal? AirTransportCostsAmount { get; set; }

        string AirTransportCostsCode { get; set; }

        string FreightChargesCurrency { get; set; }

        decimal? FreightChargesAmount { get; set; }

        decimal? AllowableDiscountAmount { get; set; }

        string AllowableDiscountCurrency { get; set; }

        string AllowableDiscountAmountCode { get; set; }

        /// <summary>
        /// The only double among the amounts, which are otherwise decimal?, so combining it with
        /// them in arithmetic needs an explicit conversion.
        /// </summary>
        double? AllowableDiscountPercentage { get; set; }

        string InsuranceCurrency { get; set; }

        decimal? InsuranceAmount { get; set; }

        string InsuranceCode { get; set; }

        string OtherChargesCurrency { get; set; }

        decimal? OtherChargesAmount { get; set; }

        string OtherChargesCode { get; set; }

        string HandlingChargesCurrency { get; set; }

        decimal? HandlingChargesAmount { get; set; }

        string HandlingChargesCode { get; set; }

        string VatAdjustmentCurrency { get; set; }

        decimal? VatAdjustmentAmount { get; set; }

        string VatAdjustmentCode { get; set; }

        /// <summary>
        /// Shares its entry type with IAssociatedStockDeclaration; each entry has a required
        /// integer Order.
        /// </summary>
        List<IStockDeclarationAdditionsDeductions> StockDeclarationAdditionsDeductions { get; set; }
    }
}
