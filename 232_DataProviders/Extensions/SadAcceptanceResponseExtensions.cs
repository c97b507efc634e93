/*
 * Turns a SadAcceptanceResponsePoco row into the IGbSadAcceptanceResponseData contract that
 * callers receive. ToData creates the nested private implementation and hands it, with the row, to
 * MapSadAcceptanceResponse. That method first copies matching properties through ValueInjecter,
 * then sets by hand the members whose names or types differ from the row's. Exchange rates pass
 * through GetDecimalValue on the way, becoming decimal?. The nested class is the only concrete
 * type made here, so callers see the result only through the interface.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Extensions
{
    internal static class SadAcceptanceResponseExtensions
    {
        /// <summary>
        /// A null poco is not checked here; it fails at the latest when the mapping step reads its
        /// members.
        /// </summary>
        internal static IGbSadAcceptanceResponseData ToData(this SadAcceptanceResponsePoco poco)
        {
            var acceptanceResponse = new GbSadAcceptanceResponseData();
            MapSadAcceptanceResponse(acceptanceResponse, poco);
            return acceptanceResponse;
        }

        private static void MapSadAcceptanceResponse(IGbSadAcceptanceResponseData sadAcceptanceResponse
            , SadAcceptanceResponsePoco sadAcceptanceResponsePoco)
        {
            // InjectFrom copies each readable source property to a writable target property with
            // the same name and type. Members named or typed differently keep their defaults until
            // the lines below set them.
            sadAcceptanceResponse.InjectFrom(sadAcceptanceResponsePoco);
            // These assignments run after the injection, so they decide the final value of these
            // members. They cover row properties whose names differ from the contract's, for
            // example EntryRouteId into EntryRoute.
            sadAcceptanceResponse.EntryRoute = sadAcceptanceResponsePoco.EntryRouteId;
            sadAcceptanceResponse.StatusOfExportEntry = sadAcceptanceResponsePoco.StatusOfExportEntryId;
            sadAcceptanceResponse.RevenuePaid = sadAcceptanceResponsePoco.TotalRevenuePaid;
            // Each exchange rate goes through GetDecimalValue, which takes double? and yields
            // decimal?, so a missing rate stays null instead of becoming zero.
            sadAcceptanceResponse.InvoiceExchangeRate = GetDecimalValue(sadAcceptanceResponsePoco.InvoiceExchangeRate);
            sadAcceptanceResponse.DeclarationExchangeRate = GetDecimalValue(sadAcceptanceResponsePoco.DeclarationExchangeRate);
            sadAcceptanceResponse.FreightChargeExchangeRate = GetDecimalValue(sadAcceptanceResponsePoco.FreightChargeExchangeRate);
            sadAcceptanceResponse.InvoiceDiscountExchangeRate = GetDecimalValue(sadAcceptanceResponsePoco.InvoiceDiscountExchangeRate);
            sadAcceptanceResponse.InsuranceExchangeRate = GetDecimalValue(sadAcceptanceResponsePoco.InsuranceExchangeRate);
            sadAcceptanceResponse.OtherChargesExchangeRate = GetDecimalValue(sadAcceptanceResponsePoco.OtherChargesExchangeRate);
            sadAcceptanceResponse.VatAdjustmentExchangeRate = GetDecimalValue(sadAcceptanceResponsePoco.VatAdjustmentExchangeRate);
            // The source name DeclarantTradersIndentity differs from the target's
            // DeclarantTraderIdentity, so name matching alone would leave this member unset.
            sadAcceptanceResponse.DeclarantTraderIdentity = sadAcceptanceResponsePoco.DeclarantTradersIndentity;
            // MovementReference takes the row's Mrn. The contract also has its own Mrn member,
            // which this line does not set.
            sadAcceptanceResponse.MovementReference = sadAcceptanceResponsePoco.Mrn;
        }

        private static decimal? GetDecimalValue(double? doubleValue)
        {
            // Null stays null; otherwise Convert.ToDecimal turns the double into a decimal, so
            // 1.2345 gives 1.2345m. It throws OverflowException for NaN, infinities or values
            // beyond decimal's range.
            return doubleValue.HasValue ? Convert.ToDecimal(doubleValue.Value) : (decimal?) null;
        }
        
        /// <summary>
        /// WarehousingResponse and the four response lists are assigned nowhere in this file. After
        /// ToData they hold only what the injection copied, or else null.
        /// </summary>
        private class GbSadAcceptanceResponseData : IGbSadAcceptanceResponseData
        {
            public System.Guid SadAcceptanceResponseId { get; set; }
            public string AcceptanceEpuNumber { get; set; }
            public System.DateTime? ArrivalTime { get; set; }
            public System.DateTime? AcceptanceTime { get; set; }
            public string DeclarantTraderIdentity { get; set; }
            public System.Guid? DeclarationCurrencyId { get; set; }
            public decimal? DeclarationExchangeRate { get; set; }
            public System.DateTime? DepartureTime { get; set; }
            public string InventoryConsignmentRef { get; set; }
            public decimal? InvoiceDiscountExchangeRate { get; set; }
            public System.DateTime? EntryTime { get; set; }
            public string EntryNumber { get; set; }
            public string EntryType { get; set; }
            public string EntryEpuNumber { get; set; }
            public string EntryVersionNumber { get; set; }
            public System.Guid? FreightChargeCurrencyId { get; set; }
            public decimal? FreightChargeExchangeRate { get; set; }
            public System.Guid? GoodsLocationId { get; set; }
            public string GoodsLocationEpuNumber { get; set; }
            public System.Guid? InsuranceCurrencyId { get; set; }
            public decimal? InsuranceExchangeRate { get; set; }
            public System.Guid? InvoiceCurrencyId { get; set; }
            public decimal? InvoiceExchangeRate { get; set; }
            public decimal? InvoiceDiscount { get; set; }
            public System.Guid? InvoiceDiscountCurrencyId { get; set; }
            public string MovementReference { get; set; }
            public string Mrn { get; set; }
            public decimal? OtherCharges { get; set; }
            public System.Guid? OtherChargesCurrencyId { get; set; }
            public decimal? OtherChargesExchangeRate { get; set; }
            public System.Guid? ResponseCurrencyId { get; set; }
            public decimal? RevenuePayable { get; set; }
            public System.Guid? EntryRoute { get; set; }
            public System.Guid? StatusOfExportEntry { get; set; }
            public decimal? CustomsValueForDuty { get; set; }
            public decimal? DeferedRevenue { get; set; }
            public decimal? CustomsDutyPayable { get; set; }
            public decimal? ImmediateRevenue { get; set; }
            public decimal? VatPayable { get; set; }
            public decimal? VatValueForDuty { get; set; }
            public decimal? VatAdjustment { get; set; }
            public System.Guid? VatAdjustmentCurrencyId { get; set; }
            public decimal? VatAdjustmentExchangeRate { get; set; }
            public decimal? DutyPaid { get; set; }
            public decimal? VatPaid { get; set; }
            public decimal? OtherRevenuePaid { get; set; }
            public decimal? RevenuePaid { get; set; }
            public string IcsCode { get; set; }
            public System.Guid? IcsCodeId { get; set; }
            public decimal? AirTransportCost { get; set; }
            public decimal? FreightCharge { get; set; }
            public decimal? Insurance { get; set; }
            public decimal? InvoiceTotal { get; set; }
            public System.DateTime? LatestPresentationTime { get; set; }
            public System.DateTime? ProgressPermissionTime { get; set; }
            public string SubmittingTurn { get; set; }
            public string EntryIdentifier { get; set; }
            public string UserReference { get; set; }
            public string Reason { get; set; }
            public string ReportTypeCode { get; set; }
            public string ReportTypeDescription { get; set; }
            public IGbDeclarationWarehousingResponseData WarehousingResponse { get; set; }
            public System.Collections.Generic.IList<IGbAmendmentResponseData> AmendmentResponses { get; set; }
            public System.Collections.Generic.IList<IGbTaxlineResponseData> TaxlineResponses { get; set; }
            public System.Collections.Generic.IList<IGbItemResponseData> ItemResponses { get; set; }
            public System.Collections.Generic.IList<IGbAccountingRejectionData> AccountingRejections { get; set; }
        }
    }
}
