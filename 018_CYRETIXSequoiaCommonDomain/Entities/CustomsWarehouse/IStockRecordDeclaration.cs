/*
 * Holds the declaration data captured for a stock record: consignor, representation, countries,
 * transport, charge amounts with their currencies, UCR references and entry details. Related
 * lookups are held as objects, while the link to an actual declaration is only an optional Guid.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public interface IStockRecordDeclaration : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Back-reference to the owning record, paired with IStockRecord.StockDeclaration.
        /// </summary>
        IStockRecord StockRecord { get; set; }

        /// <summary>
        /// Nullable, so this stays unset while no declaration is linked.
        /// </summary>
        Guid? DeclarationId { get; set; }

        IStockParty Consignor { get; set; }

        IRepresentationLookup Representation { get; set; }

        ICountryLookup DispatchCountry { get; set; }

        ICountryLookup TransportCountry { get; set; }

        /// <summary>
        /// The currency lookups match amounts below by name. InvoiceCurrency goes with InvoiceTotal
        /// and FreightChargesCurrency with FreightChargesAmount, and the same holds for allowable
        /// discount, other charges, insurance and VAT adjustment.
        /// </summary>
        ICurrencyLookup InvoiceCurrency { get; set; }

        ITransportModeLookup BorderTransportMode { get; set; }

        IUnLocationLookup AirportOfLoading { get; set; }

        ICurrencyLookup FreightChargesCurrency { get; set; }

        ICurrencyLookup AllowableDiscountCurrency { get; set; }

        ICurrencyLookup OtherChargesCurrency { get; set; }

        ICurrencyLookup InsuranceCurrency { get; set; }

        ICurrencyLookup VatAdjustmentCurrency { get; set; }

        IDeclarationTypeLookup DeclarationType { get; set; }

        IList<IStockDeclarationHeaderAiStatement> StockDeclarationHeaderAiStatements { get; set; }

        string DeclarationUcr { get; set; }

        string DeclarationUcrPart { get; set; }

        string TraderReference { get; set; }

        decimal? InvoiceTotal { get; set; }

        decimal? AirTransportCosts { get; set; }

        decimal? FreightChargesAmount { get; set; }

        string FreightApportionmentCode { get; set; }

        decimal? AllowableDiscountAmount { get; set; }

        /// <summary>
        /// This is a double, unlike the decimal amounts around it, so combining it with them needs
        /// an explicit conversion.
        /// </summary>
        double? AllowableDiscountPercentage { get; set; }

        decimal? InsuranceAmount { get; set; }

        decimal? OtherChargesAmount { get; set; }

        decimal? VatAdjustmentAmount { get; set; }

        string Epu { get; set; }

        string EntryNumber { get; set; }

        DateTime? EntryDate { get; set; }

        /// <summary>
        /// A single associated declaration, held as an object reference.
        /// </summary>
        IAssociatedStockDeclaration AssociatedStockDeclaration { get; set; }
    }
}
