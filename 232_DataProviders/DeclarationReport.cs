/*
 * Holds one flattened declaration report row together with its child lists, as a plain data object
 * behind IDeclarationReport. It has no logic: every member is an auto-property, so values are
 * exactly what the filling code assigns, and nothing is validated or computed here. Header-level
 * and item-level facts sit side by side on the same object. Repeated details such as AI
 * statements, produced and previous documents, tax lines and containers are carried in the lists
 * and the four nested row types.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    /// <summary>
    /// Internal to this data provider, so callers outside it see only the IDeclarationReport
    /// contract. No constructor is declared, so a new instance starts with every reference null,
    /// every nullable value null, and the non-nullable members at their defaults.
    /// </summary>
    internal class DeclarationReport : IDeclarationReport
    {
        /// <summary>
        /// Left as Guid.Empty until assigned; nothing here generates an identifier.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Typed as the shared entity interface, so any entity kind may be set as the owner; the
        /// class does not check it.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        public string FirstDefermentNumber { get; set; }
        public string SecondDefermentNumber { get; set; }
        /// <summary>
        /// Nullable, so an absent acceptance time stays null rather than falling back to a default
        /// date.
        /// </summary>
        public DateTime? AcceptanceTime { get; set; }
        public decimal? SupplementaryUnits { get; set; }
        public decimal? AirTransportCosts { get; set; }
        public string TaricCommodityCode { get; set; }
        public string CustomerName { get; set; }
        public string Consignee { get; set; }
        public string ConsigneeEori { get; set; }
        public string ConsigneeName { get; set; }
        public string ConsignorEori { get; set; }
        public string ConsignorName { get; set; }
        public string DeclarantEori { get; set; }
        public string DeclarantName { get; set; }
        public string CustomsProcedureCode { get; set; }
        public DateTime? DeclarationCreatedOn { get; set; }
        public string DeclarationType { get; set; }
        public string DeclarationRepresentation { get; set; }
        public string Destination { get; set; }
        public string DestinationCountryCode { get; set; }
        public decimal? DiscountAmount { get; set; }
        public string DiscountCurrency { get; set; }
        public decimal? DiscountExchangeRate { get; set; }
        public decimal? DiscountPercent { get; set; }
        public string DispatchCountryCode { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public string EntryReference { get; set; }
        public string EntryType { get; set; }
        public string ExitOfficeCode { get; set; }
        public string FreightApportionmentCode { get; set; }
        public decimal? FreightChargeAmount { get; set; }
        public string FreightChargeCurrency { get; set; }
        public decimal? FreightChargeExchangeRate { get; set; }
        public decimal? GrossWeight { get; set; }
        public string InlandTransportMode { get; set; }
        public decimal? InsuranceAmount { get; set; }
        public string InsuranceCurrency { get; set; }
        public decimal? InsuranceExchangeRate { get; set; }
        public string InvoiceAmountCurrency { get; set; }
        public decimal? InvoiceAmount { get; set; }
        public decimal? ItemCustomsValue { get; set; }
        public decimal? ItemCustomsDuty { get; set; }
        public decimal? ItemCustomsDutyRate { get; set; }
        /// <summary>
        /// Non-nullable, so an unset item number reads as 0 rather than as missing, unlike the
        /// nullable amounts around it.
        /// </summary>
        public int ItemNumber { get; set; }
        public decimal? ItemLicenseValue { get; set; }
        public decimal? ItemOtherRevenue { get; set; }
        public decimal? ItemPrice { get; set; }
        public decimal? ItemVat { get; set; }
        public decimal? VatPayable { get; set; }
        public decimal? ItemVatRate { get; set; }
        public string JobReference { get; set; }
        public string AirportOfLoadingCode { get; set; }
        public string Mode { get; set; }
        public decimal? NetMass { get; set; }
        public string OriginCountryCode { get; set; }
        public string Origin { get; set; }
        public decimal? OtherChargesDeductionsAmount { get; set; }
        public string OtherChargesDeductionsCurrency { get; set; }
        public decimal? OtherChargesExchangeRate { get; set; }
        public string Packages { get; set; }
        public string PreferenceCode { get; set; }
        public string QuotaOrderNumber { get; set; }
        public decimal? RevenuePayable { get; set; }
        public string EntryRoute { get; set; }
        public string Shipper { get; set; }
        public decimal? StatisticalValue { get; set; }
        public decimal? ThirdQuantity { get; set; }
        public decimal? TotalCustomsValue { get; set; }
        public decimal? TotalDeferedRevenue { get; set; }
        public decimal? TotalDuty { get; set; }
        public decimal? TotalImmediateRevenue { get; set; }
        public decimal? TotalVat { get; set; }
        public decimal? TotalVatValue { get; set; }
        public string TraderReference { get; set; }
        public string TransportMode { get; set; }
        public string Type { get; set; }
        public decimal? VatValueAdjustmentAmount { get; set; }
        public string VatValueAdjustmentCurrency { get; set; }
        public decimal? VatAdjustmentExchangeRate { get; set; }
        public string UnDangerousGoods { get; set; }
        public string AdditionalCode { get; set; }
        public string AdditionalCode2 { get; set; }
        public decimal? InvoiceExchangeRate { get; set; }
        public string Description { get; set; }
        public decimal? DutyPaid { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? OtherRevenuePaid { get; set; }
        public decimal? RevenuePaid { get; set; }
        public string MasterUcr { get; set; }
        public string CreatedBy { get; set; }
        public string WarehouseId { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string ItemDispatchCountryCode { get; set; }
        public string ItemDestinationCountryCode { get; set; }
        public string ItemOriginCountryCode { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string SplitReference { get; set; }
        public string GoodsLocation { get; set; }
        /// <summary>
        /// Unlike the other timestamps this one is not nullable, so a report whose creation time
        /// was never assigned reports DateTime.MinValue instead of null.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public DateTime? TaxPointDate { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// Header and item lists are kept apart even where they share an element type, so a
        /// consumer must read both pairs to see every AI statement and produced document. None of
        /// the lists is created here, so each one is null until assigned and must be checked before
        /// enumerating.
        /// </summary>
        public IList<IDeclarationReportAiStatement> HeaderAiStatements { get; set; }
        public IList<IDeclarationReportProducedDocument> HeaderDocuments { get; set; }
        public IList<IDeclarationReportAiStatement> ItemAiStatements { get; set; }
        public IList<IDeclarationReportProducedDocument> ItemDocuments { get; set; }
        public IList<IDeclarationReportPreviousDocument> ItemPreviousDocuments { get; set; }
        public IList<IDeclarationReportTaxLine> TaxLines { get; set; }
        /// <summary>
        /// Containers are held as bare strings rather than a row type, so they carry no Id or
        /// Parent of their own.
        /// </summary>
        public IList<string> Containers { get; set; }

        /// <summary>
        /// Code and Text pair an AI statement code with its text. The same row type serves both the
        /// header and the item lists, so nothing on the row itself says which level it came from.
        /// </summary>
        internal class DeclarationReportAiStatement : IDeclarationReportAiStatement
        {
            public Guid Id { get; set; }
            public ISequoiaEntity Parent { get; set; }
            public string Code { get; set; }
            public string Text { get; set; }
        }

        /// <summary>
        /// Every field, Quantity included, is a string, so any numeric reading of Quantity is left
        /// to the consumer.
        /// </summary>
        internal class DeclarationReportProducedDocument : IDeclarationReportProducedDocument
        {
            public Guid Id { get; set; }
            public ISequoiaEntity Parent { get; set; }
            public string Code { get; set; }
            public string Status { get; set; }
            public string Reference { get; set; }
            public string Part { get; set; }
            public string Quantity { get; set; }
            public string Reason { get; set; }
        }

        /// <summary>
        /// Class, Type and Reference are kept as separate strings; no combined or parsed form is
        /// stored.
        /// </summary>
        internal class DeclarationReportPreviousDocument : IDeclarationReportPreviousDocument
        {
            public Guid Id { get; set; }
            public ISequoiaEntity Parent { get; set; }
            public string Class { get; set; }
            public string Type { get; set; }
            public string Reference { get; set; }
        }

        /// <summary>
        /// Rates, base amounts, quantities and the tax amount are stored as strings, unlike the
        /// decimal totals on the report. Summing them or comparing them with those totals therefore
        /// requires parsing first.
        /// </summary>
        internal class DeclarationReportTaxLine : IDeclarationReportTaxLine
        {
            public Guid Id { get; set; }
            public ISequoiaEntity Parent { get; set; }
            public string TaxRate { get; set; }
            public string TaxType { get; set; }
            public string OverrideCode { get; set; }
            public string MethodOfPayment { get; set; }
            public string BaseAmount { get; set; }
            public string BaseQuantity { get; set; }
            public string Amount { get; set; }
        }
    }
}
