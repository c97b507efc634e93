/*
 * Loads the most recent acceptance response stored for a declaration, plus its item responses and
 * their tax lines, and returns them as data objects. GetLastResponse picks one
 * SadAcceptanceResponse row through the declaration's header and response rows and converts it. It
 * then hands the open database and the response id to GetItemResponse. That method reads a flat
 * joined result, one row per item and tax line pair, and folds it into item objects, calling
 * MapTaxlineResponse to attach each tax line once. Both queries run on the same database instance
 * inside one using block, so item loading must happen before that block ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Extensions;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;

using Omu.ValueInjecter;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    internal class GetLastResponseImpl
    {
        /// <summary>
        /// One logger shared by all instances; GetCurrentMethod().DeclaringType resolves to this
        /// class, so log output is tagged with its type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDatabaseProvider m_DatabaseProvider;

        internal GetLastResponseImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        internal IGbSadAcceptanceResponseData GetLastResponse(Guid declarationId)
        {
            Logger.Debug(x => x.Message(string.Format("Getting the latest ACC or REP SadAcceptanceResponse received for Declaration [{0}]", declarationId)));

            // The two inner joins mean only acceptance responses that link back through a response
            // row to a header of this declaration are seen. Ordering by response time descending
            // and taking TOP 1 keeps just the newest. If two responses share the same time, this
            // query does not fix which one wins.
            var query = global::PetaPoco.Sql.Builder
                .Select("TOP 1 [SAR].*")
                .From("[Declaration].[SadHeader] [SH]")
                .InnerJoin("[Declaration].[SadResponse] [SR]").On("[SR].[SadHeaderID] = [SH].[SadHeaderID]")
                .InnerJoin("[Declaration].[SadAcceptanceResponse] [SAR]").On("[SAR].[SadResponseID] = [SR].[SadResponseID]")
                .Where("[SH].[DeclarationID] = @0", declarationId)
                .OrderBy("[SR].[ResponseTime] DESC");

            // Stays null when the declaration has no matching response, and null is what the
            // caller receives in that case.
            IGbSadAcceptanceResponseData gbSadAcceptanceResponseData = null;

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var sadAcceptanceResponsePoco = database.SingleOrDefault<SadAcceptanceResponsePoco>(query);
                gbSadAcceptanceResponseData = sadAcceptanceResponsePoco != null ? sadAcceptanceResponsePoco.ToData() : null;
                // Item loading is skipped when no row was found or its id is Guid.Empty, since the
                // item query filters on that id. In those cases ItemResponses is left as the
                // converted object has it.
                if (sadAcceptanceResponsePoco != null && sadAcceptanceResponsePoco.SadAcceptanceResponseId != Guid.Empty)
                {
                    GetItemResponse(database, sadAcceptanceResponsePoco.SadAcceptanceResponseId, gbSadAcceptanceResponseData);
                }
            }

            return gbSadAcceptanceResponseData;
        }

        /// <summary>
        /// Receives the caller's open database rather than creating one, so it must be called
        /// inside the caller's using block.
        /// </summary>
        private void GetItemResponse(global::PetaPoco.IDatabase database, Guid sadAcceptanceResponseId, IGbSadAcceptanceResponseData gbSadAcceptanceResponseData)
        {
            // Left joins keep items that have no tax lines: such an item still produces one row,
            // with the tax line columns empty. An item with three tax lines produces three rows
            // repeating the same item columns.
            var itemResponseQuery = global::PetaPoco.Sql.Builder
                .Select("[IR].*, [TLR].*")
                .From("[Declaration].[ItemResponse] [IR]")
                .LeftJoin("[Declaration].[ItemResponseTaxlineResponse] [IRTLR]").On("[IRTLR].[ItemResponseID] = [IR].[ItemResponseID]")
                .LeftJoin("[Declaration].[TaxlineResponse] [TLR]").On("[TLR].[TaxLineResponseID] = [IRTLR].[TaxlineResponseID]")
                .Where("[IR].[SadAcceptanceResponseID] = @0", sadAcceptanceResponseId);

            // The target holds an empty list while rows are read; the filled list replaces it
            // after Fetch returns.
            gbSadAcceptanceResponseData.ItemResponses = new List<IGbItemResponseData>();
            IList<IGbItemResponseData> itemResponses = new List<IGbItemResponseData>();

            // The callback runs once per joined row, and its return value is not used further; the
            // real result is built in itemResponses through the closure. For rows A+T1, A+T2 and B
            // with no tax line, row one creates item A and adds T1. Row two finds A by id and adds
            // T2. Row three creates B with an empty tax line list.
            database.Fetch<ItemResponsePoco, TaxlineResponsePoco, ItemResponsePoco>((itemResponsePoco, taxlineResponsePoco) =>
            {
                // A linear scan of items already built, so the work grows with the square of the
                // item count.
                var gbItemResponse = itemResponses.FirstOrDefault(x => x.ItemResponseId == itemResponsePoco.ItemResponseId);

                if (gbItemResponse == null)
                {
                    gbItemResponse = new GbItemResponseData { TaxlineResponses = new List<IGbTaxlineResponseData>() };
                    // InjectFrom copies properties that match by name and type from the row object
                    // onto the new item.
                    gbItemResponse.InjectFrom(itemResponsePoco);
                    itemResponses.Add(gbItemResponse);
                }

                // The check covers both a missing tax line object and one whose id is Guid.Empty,
                // either of which can stand for an item row with no joined tax line.
                if (taxlineResponsePoco != null && taxlineResponsePoco.TaxLineResponseId != Guid.Empty)
                {
                    MapTaxlineResponse(gbItemResponse, taxlineResponsePoco);
                }

                return itemResponsePoco;
            }, itemResponseQuery);

            gbSadAcceptanceResponseData.ItemResponses = itemResponses;
        }

        /// <summary>
        /// Adds one tax line to an item unless a tax line with the same id is already there, so
        /// repeated join rows never duplicate a tax line.
        /// </summary>
        private void MapTaxlineResponse(IGbItemResponseData itemResponseData, TaxlineResponsePoco taxlineResponsePoco)
        {
            // Items built in GetItemResponse already have a list, but the guard keeps the method
            // usable for an item whose list is null.
            if (itemResponseData.TaxlineResponses == null)
            {
                itemResponseData.TaxlineResponses = new List<IGbTaxlineResponseData>();
            }

            // Duplicates are found by TaxLineResponseId alone, again by a linear scan of the
            // item's current tax lines.
            if (itemResponseData.TaxlineResponses.Any(x => x.TaxLineResponseId.Equals(taxlineResponsePoco.TaxLineResponseId)))
            {
                return;
            }

            IGbTaxlineResponseData gbTaxlineResponse = new GbTaxlineResponseData();
            gbTaxlineResponse.InjectFrom(taxlineResponsePoco);

            itemResponseData.TaxlineResponses.Add(gbTaxlineResponse);
        }

        /// <summary>
        /// A plain property holder for the acceptance response contract with no behaviour of its
        /// own; all its collections start null.
        /// </summary>
        private class GbSadAcceptanceResponseData : IGbSadAcceptanceResponseData
        {
            public Guid SadAcceptanceResponseId { get; set; }
            public string AcceptanceEpuNumber { get; set; }
            public DateTime? ArrivalTime { get; set; }
            public DateTime? AcceptanceTime { get; set; }
            public string DeclarantTraderIdentity { get; set; }
            public Guid? DeclarationCurrencyId { get; set; }
            public decimal? DeclarationExchangeRate { get; set; }
            public DateTime? DepartureTime { get; set; }
            public string InventoryConsignmentRef { get; set; }
            public decimal? InvoiceDiscountExchangeRate { get; set; }
            public DateTime? EntryTime { get; set; }
            public string EntryNumber { get; set; }
            public string EntryType { get; set; }
            public string EntryEpuNumber { get; set; }
            public string EntryVersionNumber { get; set; }
            public Guid? FreightChargeCurrencyId { get; set; }
            public decimal? FreightChargeExchangeRate { get; set; }
            public Guid? GoodsLocationId { get; set; }
            public string GoodsLocationEpuNumber { get; set; }
            public Guid? InsuranceCurrencyId { get; set; }
            public decimal? InsuranceExchangeRate { get; set; }
            public Guid? InvoiceCurrencyId { get; set; }
            public decimal? InvoiceExchangeRate { get; set; }
            public decimal? InvoiceDiscount { get; set; }
            public Guid? InvoiceDiscountCurrencyId { get; set; }
            public string MovementReference { get; set; }
            public string Mrn { get; set; }
            public decimal? OtherCharges { get; set; }
            public Guid? OtherChargesCurrencyId { get; set; }
            public decimal? OtherChargesExchangeRate { get; set; }
            public Guid? ResponseCurrencyId { get; set; }
            public decimal? RevenuePayable { get; set; }
            public Guid? EntryRoute { get; set; }
            public Guid? StatusOfExportEntry { get; set; }
            public decimal? CustomsValueForDuty { get; set; }
            public decimal? DeferedRevenue { get; set; }
            public decimal? CustomsDutyPayable { get; set; }
            public decimal? ImmediateRevenue { get; set; }
            public decimal? VatPayable { get; set; }
            public decimal? VatValueForDuty { get; set; }
            public decimal? VatAdjustment { get; set; }
            public Guid? VatAdjustmentCurrencyId { get; set; }
            public decimal? VatAdjustmentExchangeRate { get; set; }
            public decimal? DutyPaid { get; set; }
            public decimal? VatPaid { get; set; }
            public decimal? OtherRevenuePaid { get; set; }
            public decimal? RevenuePaid { get; set; }
            public string IcsCode { get; set; }
            public Guid? IcsCodeId { get; set; }
            public decimal? AirTransportCost { get; set; }
            public decimal? FreightCharge { get; set; }
            public decimal? Insurance { get; set; }
            public decimal? InvoiceTotal { get; set; }
            public DateTime? LatestPresentationTime { get; set; }
            public DateTime? ProgressPermissionTime { get; set; }
            public string SubmittingTurn { get; set; }
            public string EntryIdentifier { get; set; }
            public string UserReference { get; set; }
            public string Reason { get; set; }
            public string ReportTypeCode { get; set; }
            public string ReportTypeDescription { get; set; }
            public IGbDeclarationWarehousingResponseData WarehousingResponse { get; set; }
            public IList<IGbAmendmentResponseData> AmendmentResponses { get; set; }
            public IList<IGbTaxlineResponseData> TaxlineResponses { get; set; }
            public IList<IGbItemResponseData> ItemResponses { get; set; }
            public IList<IGbAccountingRejectionData> AccountingRejections { get; set; }
        }

        /// <summary>
        /// The target of the item mapping in GetItemResponse. Only TaxlineResponses is set
        /// explicitly there; other members get what InjectFrom copies.
        /// </summary>
        private class GbItemResponseData : IGbItemResponseData
        {
            public Guid ItemResponseId { get; set; }
            public int ItemNumber { get; set; }
            public decimal? LicenseValue { get; set; }
            public decimal? CustomsValue { get; set; }
            public decimal? CustomsDuty { get; set; }
            public decimal? ValueForVat { get; set; }
            public decimal? VatPayable { get; set; }
            public decimal? ItemPrice { get; set; }
            public decimal? TaxRevenue { get; set; }
            public decimal? StatisticalValue { get; set; }
            public IList<IGbAmendmentResponseData> AmendmentResponses { get; set; }
            public IList<IGbTaxlineResponseData> TaxlineResponses { get; set; }
            public IList<IGbItemAmendmentTaxlineResponseData> ItemAmendmentTaxlineResponses { get; set; }
        }

        /// <summary>
        /// The target of the tax line mapping in MapTaxlineResponse. It references rates,
        /// overrides, types and payment methods by Guid only, without the related values.
        /// </summary>
        private class GbTaxlineResponseData : IGbTaxlineResponseData
        {
            public Guid TaxLineResponseId { get; set; }
            public Guid? TaxRateId { get; set; }
            public Guid? TaxOverrideId { get; set; }
            public Guid? TaxTypeId { get; set; }
            public Guid? TaxPaymentMethodId { get; set; }
            public decimal? TaxRevenue { get; set; }
            public decimal? PreviousTaxRevenue { get; set; }
        }
    }
}
