/*
 * Holds the declaration header values behind a stock entry. It is keyed by StockDeclarationId,
 * tied to its IStockHeaderData through StockHeaderId, and owns a Consignor party, a list of
 * AiStatements and an AssociatedStockDeclarationData. Most monetary amounts are nullable decimals,
 * each with a matching nullable currency id.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     A stock declaration is a representation of an entry on the Stock Register (part 5).
    ///     Is not 100% compliant with DES guidance.
    ///     This declaration holds prime entry declaration details as well as the associated account stock
    ///     where applicable.
    ///     <see cref="IAssociatedStockDeclarationData" />
    /// </summary>
    public interface IStockDeclarationData
    {
        Guid StockDeclarationId { get; set; }

        Guid StockHeaderId { get; set; }

        /// <summary>
        /// Nullable, so a stock declaration can exist without pointing at a declaration record.
        /// </summary>
        Nullable<Guid> DeclarationId { get; set; }

        Nullable<Guid> DeclarationTypeId { get; set; }

        Nullable<Guid> DispatchCountryId { get; set; }

        Nullable<Guid> TransportCountryId { get; set; }

        Nullable<Guid> InvoiceCurrencyId { get; set; }

        Nullable<Guid> BorderTransportModeId { get; set; }

        Nullable<Guid> AirportOfLoadingId { get; set; }

        Nullable<Guid> FreightChargesCurrencyId { get; set; }

        Nullable<Guid> AllowableDiscountCurrencyId { get; set; }

        Nullable<Guid> OtherChargesCurrencyId { get; set; }

        Nullable<Guid> InsuranceCurrencyId { get; set; }

        Nullable<Guid> VatAdjustmentCurrencyId { get; set; }

        Nullable<Guid> RepresentationId { get; set; }

        /// <summary>
        /// Each entry carries a StockDeclarationId back-reference to this object's key; nothing in
        /// the contract keeps the two in step.
        /// </summary>
        IList<IStockDeclarationHeaderAiStatementData> AiStatements { get; set; }

        IStockPartyData Consignor { get; set; }

        string DeclarationUcr { get; set; }

        string DeclarationUcrPart { get; set; }

        string TraderReference { get; set; }

        Nullable<decimal> InvoiceTotal { get; set; }

        Nullable<decimal> AirTransportCosts { get; set; }

        Nullable<decimal> FreightChargesAmount { get; set; }

        string FreightApportionmentCode { get; set; }

        Nullable<decimal> AllowableDiscountAmount { get; set; }

        /// <summary>
        /// Held as double while the amounts are decimal, so a value such as 0.1 is stored as a
        /// binary approximation; convert it before mixing with the decimal amounts.
        /// </summary>
        Nullable<double> AllowableDiscountPercentage { get; set; }

        Nullable<decimal> InsuranceAmount { get; set; }

        Nullable<decimal> OtherChargesAmount { get; set; }

        Nullable<decimal> VatAdjustmentAmount { get; set; }

        string Epu { get; set; }

        string EntryNumber { get; set; }

        Nullable<DateTime> EntryDate { get; set; }

        IAssociatedStockDeclarationData AssociatedStockDeclarationData { get; set; }
    }
}
