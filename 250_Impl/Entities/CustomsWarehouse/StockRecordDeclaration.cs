/*
 * Holds the declaration raised for a stock record. It has lookups for the consignor,
 * representation, countries, transport mode, airport of loading, declaration type and the currency
 * of the invoice and each charge, plus the charge amounts, references and entry details.
 * StockRecord is a typed view of Parent, so the link back to the owning record is stored only
 * once.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    public class StockRecordDeclaration : IStockRecordDeclaration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// StockHeaderId is a separate plain value and is not updated when StockRecord or Parent
        /// changes.
        /// </summary>
        public Guid StockHeaderId { get; set; }
        /// <summary>
        /// Reading casts Parent to IStockRecord. It returns null when Parent is null and throws
        /// InvalidCastException when Parent holds another entity type. Writing just stores the
        /// record in Parent.
        /// </summary>
        public IStockRecord StockRecord { get => (IStockRecord)Parent; set => Parent = value; }
        /// <summary>
        /// Nullable, so this record need not be linked to a declaration.
        /// </summary>
        public Guid? DeclarationId { get; set; }
        public IStockParty Consignor { get; set; }
        public IRepresentationLookup Representation { get; set; }
        public ICountryLookup DispatchCountry { get; set; }
        public ICountryLookup TransportCountry { get; set; }
        /// <summary>
        /// Each charge amount below has its own currency lookup, so amounts in different currencies
        /// cannot simply be added together.
        /// </summary>
        public ICurrencyLookup InvoiceCurrency { get; set; }
        public ITransportModeLookup BorderTransportMode { get; set; }
        public IUnLocationLookup AirportOfLoading { get; set; }
        public ICurrencyLookup FreightChargesCurrency { get; set; }
        public ICurrencyLookup AllowableDiscountCurrency { get; set; }
        public ICurrencyLookup OtherChargesCurrency { get; set; }
        public ICurrencyLookup InsuranceCurrency { get; set; }
        public ICurrencyLookup VatAdjustmentCurrency { get; set; }
        public IDeclarationTypeLookup DeclarationType { get; set; }
        public IList<IStockDeclarationHeaderAiStatement> StockDeclarationHeaderAiStatements { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPart { get; set; }
        public string TraderReference { get; set; }
        public decimal? InvoiceTotal { get; set; }
        public decimal? AirTransportCosts { get; set; }
        public decimal? FreightChargesAmount { get; set; }
        public string FreightApportionmentCode { get; set; }
        public decimal? AllowableDiscountAmount { get; set; }
        /// <summary>
        /// The discount can be given as an amount or a percentage. The percentage is a double,
        /// while every amount is decimal.
        /// </summary>
        public double? AllowableDiscountPercentage { get; set; }
        public decimal? InsuranceAmount { get; set; }
        public decimal? OtherChargesAmount { get; set; }
        public decimal? VatAdjustmentAmount { get; set; }
        public string Epu { get; set; }
        public string EntryNumber { get; set; }
        public DateTime? EntryDate { get; set; }
        public IAssociatedStockDeclaration AssociatedStockDeclaration { get; set; }
    }
}
