/*
 * Fills a declaration's value build-up from the stock record's declaration behind the removed
 * items, scaling each charge amount by the share of stock this declaration takes. Build reads a
 * per-declaration items summary from the shared context and reaches the stock record through the
 * first item's first associated removal. SetVbuValues then picks the ratio: gross mass share when
 * the freight apportionment code is "1", value share otherwise. The three-argument overload writes
 * the scaled amounts and copies currencies, airport, discount percent and apportionment code.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.DeclarationBuilders
{
    public class VbuBuilder : IVbuBuilder
    {
        /// <summary>
        /// Used only to create the value build-up entity when the declaration has none.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public VbuBuilder(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public void Build(IGbDeclaration declaration, IList<IRemovalDeclarationItem> items, IDictionary<string, object> context)
        {
            // The key joins UCR and part number, so UCR "A1" part 2 reads "ItemTotals_A1_2"; the
            // summary must already be stored under that key. The null check catches a stored null
            // or a value of another type.
            var declarationItemsSummary = context[string.Format("ItemTotals_{0}_{1}", declaration.DeclarationUcr, declaration.DeclarationUcrPartNumber)] as DeclarationItemsSummary;
            if (declarationItemsSummary == null)
            {
                Logger.Error(x=>x.Message("Context does not contain declarationItemsSummary. Unable to proceed"));
                return;
            }

            // Any null along this chain yields null, and only the first item's first removal is
            // consulted, so every item is treated as coming from that one stock record.
            var stockRecord = items.FirstOrDefault()?.AssociatedRemovals?.FirstOrDefault()?.StockItem?.Parent as IStockRecord;
            // In any of these cases the value build-up is left untouched.
            if (stockRecord == null || 
                !stockRecord.StockItems.Any() ||
                stockRecord.StockDeclaration == null)
            {
                Logger.Error(x => x.Message("Unable to proceed with setting vbu values. Unable to gather all required data from Stock Record"));
            }
            else
            {
                SetVbuValues(declaration, stockRecord, declarationItemsSummary, context);
            }
        }

        private void SetVbuValues(IGbDeclaration declaration, IStockRecord stockRecord, DeclarationItemsSummary declarationItemsSummary, IDictionary<string, object> context)
        {


            // With code "1" the ratio is the declaration's total gross mass over the stock items'
            // gross mass; 30 over 120 gives 0.25, so each amount becomes a quarter of the stock
            // declaration's.
            if (stockRecord.StockDeclaration.FreightApportionmentCode == "1")
            {

                // If gross mass is unusable, the check has already written the non-amount fields,
                // so nothing more is done here.
                if (!IsGrossMassCalculatable(declaration, stockRecord, declarationItemsSummary, context))
                {
                    return;
                }
                // Stock items without a gross mass are left out of the total.
                var totalStockItemGrossMasses = stockRecord.StockItems.Where(x => x.ItemGrossMass.HasValue).Sum(x => x.ItemGrossMass.Value);

                SetVbuValues(declaration, stockRecord.StockDeclaration, declarationItemsSummary.TotalGrossMass.Value / totalStockItemGrossMasses);
            }
            else
            {
                // Any other code apportions by value: a TotalValue of 500 over 2000 of
                // ValueIntoWarehouse gives 0.25.
                SetVbuValues(declaration,stockRecord.StockDeclaration,declarationItemsSummary.TotalValue / stockRecord.StockItems.Sum(x => x.ValueIntoWarehouse));
                Logger.DebugFormat("About to set vbu values for declaration with freightapportionmentcode [{0}]", stockRecord.StockDeclaration.FreightApportionmentCode);
            }
        }

        /// <summary>
        /// True when the summary has a gross mass and at least one stock item has one. Otherwise it
        /// writes the non-amount fields with a null ratio and returns false so the caller stops.
        /// </summary>
        private bool IsGrossMassCalculatable(IGbDeclaration declaration, IStockRecord stockRecord, DeclarationItemsSummary declarationItemsSummary, IDictionary<string, object> context)
        {
            if (declarationItemsSummary.TotalGrossMass != null && stockRecord.StockItems.Any(x => x.ItemGrossMass.HasValue))
            {
                return true;
            }
            Logger.Debug(x=>x.Message("Could not determine GrossMass to apportion across declaration items. ValueBuildUp numeric values will not be calculated"));
            // A single-item declaration gets no build error, only the missing amounts.
            if (declaration.Items.Count > 1)
            {
                context.RecordBuildError(declaration, "Freight Apportionment is 1 - Gross Mass required");
            }

            SetVbuValues(declaration, stockRecord.StockDeclaration, null);

            return false;
        }

        private void SetVbuValues(IGbDeclaration declaration, IStockRecordDeclaration stockDeclaration, decimal? ratio )
        {
            // Created only when absent, so an existing build-up is updated in place.
            if (declaration.ValueBuildUp == null)
            {
                declaration.ValueBuildUp =
                    m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationValueBuildUp>(GuidComb.NewComb());
            }
            // A null ratio leaves the amount fields as they were. Each amount is written only when
            // the source has one, so a null source never overwrites an earlier value.
            if (ratio != null)
            {
                if (stockDeclaration.AirTransportCosts != null)
                {
                    declaration.ValueBuildUp.AirTransportCosts = stockDeclaration.AirTransportCosts * ratio;
                }
                if (stockDeclaration.AllowableDiscountAmount != null)
                {
                    declaration.ValueBuildUp.DiscountAmount = stockDeclaration.AllowableDiscountAmount * ratio;
                }
                if (stockDeclaration.FreightChargesAmount != null)
                {
                    declaration.ValueBuildUp.FreightChargeAmount = stockDeclaration.FreightChargesAmount * ratio;
                }
                if (stockDeclaration.InsuranceAmount != null)
                {
                    declaration.ValueBuildUp.InsuranceAmount = stockDeclaration.InsuranceAmount * ratio;
                }
                if (stockDeclaration.OtherChargesAmount != null)
                {
                    declaration.ValueBuildUp.OtherChargesAmount = stockDeclaration.OtherChargesAmount * ratio;
                }
                if (stockDeclaration.VatAdjustmentAmount != null)
                {
                    declaration.ValueBuildUp.VatValueAdjustmentAmount = stockDeclaration.VatAdjustmentAmount * ratio;
                }
            }

            // These fields are copied whatever the ratio, nulls included.
            declaration.ValueBuildUp.ForeignAirport = stockDeclaration.AirportOfLoading;
            declaration.ValueBuildUp.FreightChargeCurrency = stockDeclaration.FreightChargesCurrency;

            declaration.ValueBuildUp.DiscountCurrency = stockDeclaration.AllowableDiscountCurrency;

            declaration.ValueBuildUp.InsuranceCurrency = stockDeclaration.InsuranceCurrency;

            declaration.ValueBuildUp.OtherChargesCurrency = stockDeclaration.OtherChargesCurrency;

            declaration.ValueBuildUp.VatValueAdjustmentCurrency = stockDeclaration.VatAdjustmentCurrency;
            if (stockDeclaration.AllowableDiscountPercentage != null)
            {
                // The percentage is copied as a decimal and is not scaled by the ratio.
                declaration.ValueBuildUp.DiscountPercent = (decimal) stockDeclaration.AllowableDiscountPercentage.Value;
            }

            declaration.ValueBuildUp.FreightApportionmentCode = stockDeclaration.FreightApportionmentCode;
        }
    }
}
