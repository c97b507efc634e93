/*
 * Holds the declaration details of one stock header for the IStockDeclarationData contract, as
 * settable properties with no logic. StockHeaderId links it to its header, which exposes it as
 * StockHeaderData.StockDeclaration. AssociatedStockDeclarationData attaches the text-valued
 * companion record. Reference fields are nullable Guid ids, so an unset reference is null rather
 * than Guid.Empty.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class StockDeclarationData : IStockDeclarationData
    {
        #region Properties

        public Guid StockDeclarationId { get; set; }

        public Guid StockHeaderId { get; set; }

        public Guid? DeclarationId { get; set; }

        public Guid? DeclarationTypeId { get; set; }

        public Guid? DispatchCountryId { get; set; }

        public Guid? TransportCountryId { get; set; }

        public Guid? InvoiceCurrencyId { get; set; }

        public Guid? BorderTransportModeId { get; set; }

        public Guid? AirportOfLoadingId { get; set; }

        public Guid? FreightChargesCurrencyId { get; set; }

        public Guid? AllowableDiscountCurrencyId { get; set; }

        public Guid? OtherChargesCurrencyId { get; set; }

        public Guid? InsuranceCurrencyId { get; set; }

        public Guid? VatAdjustmentCurrencyId { get; set; }

        public Guid? RepresentationId { get; set; }

        /// <summary>
        /// AiStatements, Consignor and AssociatedStockDeclarationData are not set up here and start
        /// out null.
        /// </summary>
        public IList<IStockDeclarationHeaderAiStatementData> AiStatements { get; set; }

        public IStockPartyData Consignor { get; set; }

        public string DeclarationUcr { get; set; }

        public string DeclarationUcrPart { get; set; }

        public string TraderReference { get; set; }

        public decimal? InvoiceTotal { get; set; }

        public decimal? AirTransportCosts { get; set; }

        public decimal? FreightChargesAmount { get; set; }

        public string FreightApportionmentCode { get; set; }

        public decimal? AllowableDiscountAmount { get; set; }

        /// <summary>
        /// This is a double, unlike the decimal money amounts around it, so using it in arithmetic
        /// with them needs an explicit conversion.
        /// </summary>
        public double? AllowableDiscountPercentage { get; set; }

        public decimal? InsuranceAmount { get; set; }

        public decimal? OtherChargesAmount { get; set; }

        public decimal? VatAdjustmentAmount { get; set; }

        public string Epu { get; set; }

        public string EntryNumber { get; set; }

        /// <summary>
        /// Nullable, so an entry with no date stays null instead of falling back to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? EntryDate { get; set; }

        public IAssociatedStockDeclarationData AssociatedStockDeclarationData { get; set; }

        #endregion
    }
}
