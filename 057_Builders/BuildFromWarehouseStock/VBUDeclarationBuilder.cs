/*
 * Fills a declaration's value build-up by apportioning the stock declaration's charges to it. The
 * public method checks that the first removal carries a stock item and that the stock declaration
 * has a charge or addition/deduction amount. It then fetches the full stock record through a
 * lazily created warehousing service client. The associated declaration's apportionment mode picks
 * a ratio from either gross mass or value, and each charge is multiplied by that ratio and rounded
 * to two places. Codes, currencies and additions/deductions are copied alongside the amounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.AOP.PostSharp.Attributes;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock
{
    [LogCalls(PreferredLogLevel = LogPriority.Debug, LogEntryTransformerType = typeof(XLogEntryTransfomer), LogExitTransformerType = typeof(XLogExitTransformer))]
    public class VbuDeclarationBuilder : IVbuDeclarationBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;
        /// <summary>
        /// Requested from the factory on first access, then reused for later calls on this builder.
        /// </summary>
        private ICustomsWarehousingServiceClient CustomsWarehousingServiceClient => m_CustomsWarehousingServiceClient ?? (m_CustomsWarehousingServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>());

        public VbuDeclarationBuilder(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// The returned list holds one message when the first removal has no stock item. It is
        /// empty both when nothing needs apportioning and after population. items must not be
        /// empty, since First() throws on an empty sequence.
        /// </summary>
        public IList<string> PopulateValueBuildUp(ICdsDeclaration declarationToPopulate, IStockRecord stockRecord, IList<IRemovalCdsDeclarationItem> items)
        {
            var errors = new List<string>();

            // A null removal list or a null first removal becomes null here, so it is reported as
            // an error instead of throwing.
            var stockRecordToUse = items.First().AssociatedRemovals?.First()?.StockItem;
            if (stockRecordToUse == null)
            {
                Logger.Error(x=>x.Message("Unable to proceed with setting vbu values. Unable to gather all required data from removals"));
                errors.Add("Unable to proceed with setting vbu values. Unable to gather all required data from removals");
                return errors;
            }
            Logger.Debug(x => x.Message("About to populate Value Build Up / Additions and Deductions"));

            // Decided on the record passed in, before any service call, so a record without
            // amounts skips the fetch.
            if (!IsVbuRequired(stockRecord.StockDeclaration))
            {
                Logger.Debug(x => x.Message("No charges set on value build, no apportioning required"));
                return errors;
            }
            // The stock record is fetched again by stock number, and its items and declaration
            // supply the totals and charges below.
            var fullStockRecord = CustomsWarehousingServiceClient.GetStockRecord(stockRecord.StockNumber);
            PopulateValueBuildUp(declarationToPopulate, fullStockRecord);

            return errors;
        }

        /// <summary>
        /// Mode "Gross Mass", matched ignoring case, selects the mass ratio. Any other mode, null
        /// included, uses invoice total over the summed value into warehouse of all stock items.
        /// </summary>
        private void PopulateValueBuildUp(ICdsDeclaration declarationToPopulate, IStockRecord fullStockRecord)
        {
            //Get apportionment ratio
            if ("Gross Mass".Equals(fullStockRecord.StockDeclaration.AssociatedStockDeclaration.ApportionmentMode, StringComparison.InvariantCultureIgnoreCase))
            {
                SetValueBuildWhenApportionmentIsGrossMass(declarationToPopulate, fullStockRecord);
            }
            else
            {
                var totalValue = fullStockRecord.StockItems.Sum(x => x.ValueIntoWarehouse);

                // Without an invoice total, or with a non-positive total value, nothing is set,
                // and the division below never runs on zero.
                if (declarationToPopulate.InvoiceTotal == null || totalValue <= 0)
                    return;
                Logger.Debug("About to set vbu values for declaration with apportionment mode  is Value");
                // For example, an invoice total of 250 against a stock value of 1000 gives a ratio
                // of 0.25.
                SetVbuValues(declarationToPopulate, fullStockRecord.StockDeclaration, (declarationToPopulate.InvoiceTotal) / (totalValue));
            }
        }

        private void SetValueBuildWhenApportionmentIsGrossMass(ICdsDeclaration declarationToPopulate, IStockRecord fullStockRecord)
        {
            // Items without gross mass count as zero. A declaration mass of 40 over a total of 160
            // gives 0.25, and a missing declaration mass or non-positive total leaves the build-up
            // untouched.
            var totalGrossMass = fullStockRecord.StockItems.Sum(x => x.ItemGrossMass ?? 0);
            if (declarationToPopulate.GrossMass == null || totalGrossMass <= 0)
                return;

            Logger.Debug("About to set vbu values for declaration with apportionment mode  is Gross mass");
            SetVbuValues(declarationToPopulate, fullStockRecord.StockDeclaration, declarationToPopulate.GrossMass.Value / totalGrossMass);
        }

        /// <summary>
        /// Keeps an existing build-up or creates one, then writes amounts, codes, currencies and
        /// additions/deductions into it. A null ratio skips every amount but still copies the
        /// codes, currencies and entries.
        /// </summary>
        private void SetVbuValues(ICdsDeclaration declaration, IStockRecordDeclaration stockDeclaration, decimal? ratio)
        {
            if (declaration.ValueBuildUp == null)
                declaration.ValueBuildUp = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsValueBuildUp>(GuidComb.NewComb());

            //Set apportioned values
            if (ratio != null)
            {
                // Each charge is scaled and rounded to two places with midpoints away from zero,
                // so freight of 130.10 at 0.25 is 32.525 and becomes 32.53. A null source amount
                // leaves its field as it was.
                if (stockDeclaration.AirTransportCosts != null)
                    declaration.ValueBuildUp.AirTransportCosts = Math.Round((stockDeclaration.AirTransportCosts * ratio).Value, 2, MidpointRounding.AwayFromZero);

                if (stockDeclaration.AllowableDiscountAmount != null)
                    declaration.ValueBuildUp.AllowableDiscountAmount = Math.Round((stockDeclaration.AllowableDiscountAmount * ratio).Value, 2, MidpointRounding.AwayFromZero);

                if (stockDeclaration.FreightChargesAmount != null)
                {
                    declaration.ValueBuildUp.FreightCharges = Math.Round((stockDeclaration.FreightChargesAmount * ratio).Value, 2, MidpointRounding.AwayFromZero);

                    // Handling charges are derived rather than copied: apportioned freight minus
                    // the air transport costs already on the build-up. Freight 32.53 with air
                    // costs 10.00 gives 22.53, and with no air costs handling equals freight.
                    declaration.ValueBuildUp.HandlingCharges = declaration.ValueBuildUp.FreightCharges -
                                                               (declaration.ValueBuildUp.AirTransportCosts ?? 0);
                }

                if (stockDeclaration.InsuranceAmount != null)
                    declaration.ValueBuildUp.Insurance = Math.Round((stockDeclaration.InsuranceAmount * ratio).Value, 2, MidpointRounding.AwayFromZero);

                if (stockDeclaration.OtherChargesAmount != null)
                    declaration.ValueBuildUp.OtherCharges = Math.Round((stockDeclaration.OtherChargesAmount * ratio).Value, 2, MidpointRounding.AwayFromZero);

                if (stockDeclaration.VatAdjustmentAmount != null)
                    declaration.ValueBuildUp.VatAdjustment = Math.Round((stockDeclaration.VatAdjustmentAmount * ratio).Value, 2, MidpointRounding.AwayFromZero);

            }

            //Set symbols, codes and the air port of loading
            declaration.ValueBuildUp.AirportOfLoading = stockDeclaration.AssociatedStockDeclaration.AirportOfLoading;

            declaration.ValueBuildUp.FreightChargesCurrency = stockDeclaration.AssociatedStockDeclaration.FreightChargesCurrency;
            // Handling charges share the freight currency because their amount is derived from
            // freight.
            declaration.ValueBuildUp.HandlingChargesCurrency = declaration.ValueBuildUp.FreightChargesCurrency;
            declaration.ValueBuildUp.AllowableDiscountCurrency = stockDeclaration.AssociatedStockDeclaration.AllowableDiscountCurrency;
            declaration.ValueBuildUp.InsuranceCurrency = stockDeclaration.AssociatedStockDeclaration.InsuranceCurrency;
            declaration.ValueBuildUp.OtherChargesCurrency = stockDeclaration.AssociatedStockDeclaration.OtherChargesCurrency;
            declaration.ValueBuildUp.VatAdjustmentCurrency = stockDeclaration.AssociatedStockDeclaration.VatAdjustmentCurrency;

            if (stockDeclaration.AllowableDiscountPercentage != null)
                declaration.ValueBuildUp.AllowableDiscountPercentage = (decimal)stockDeclaration.AllowableDiscountPercentage.Value;

            declaration.ValueBuildUp.ApportionmentMode = stockDeclaration.AssociatedStockDeclaration.ApportionmentMode;
            declaration.ValueBuildUp.AirTransportCostsCode = stockDeclaration.AssociatedStockDeclaration.AirTransportCostsCode;
            declaration.ValueBuildUp.HandlingChargesCode = stockDeclaration.AssociatedStockDeclaration.HandlingChargesCode;
            declaration.ValueBuildUp.AllowableDiscountAmountCode = stockDeclaration.AssociatedStockDeclaration.AllowableDiscountAmountCode;
            declaration.ValueBuildUp.AllowableDiscountPercentageCode = stockDeclaration.AssociatedStockDeclaration.AllowableDiscountPercentageCode;
            declaration.ValueBuildUp.InsuranceCode = stockDeclaration.AssociatedStockDeclaration.InsuranceCode;
            declaration.ValueBuildUp.VatAdjustmentCode = stockDeclaration.AssociatedStockDeclaration.VatAdjustmentCode;
            declaration.ValueBuildUp.OtherChargesCode = stockDeclaration.AssociatedStockDeclaration.OtherChargesCode;

            //Setup the additions and deductions
            if (stockDeclaration.AssociatedStockDeclaration.StockDeclarationAdditionsDeductions != null && stockDeclaration.AssociatedStockDeclaration.StockDeclarationAdditionsDeductions.Any())
            {
                // Any existing list is replaced, so repeated calls do not accumulate entries. The
                // list is rebuilt only when the associated declaration has at least one entry.
                declaration.ValueBuildUp.OtherAdditionsAndDeductions = new List<ICdsAdditionsDeductions>();
                foreach (var additionsDeduction in stockDeclaration.AssociatedStockDeclaration.StockDeclarationAdditionsDeductions)
                {
                    var newAdditionsDeductions = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionsDeductions>();
                    newAdditionsDeductions.Currency = additionsDeduction.Currency;
                    newAdditionsDeductions.Code = additionsDeduction.Code;
                    // An entry keeps a null amount when its source amount or the ratio is missing,
                    // but it is still added with its code and currency.
                    if (additionsDeduction.Amount != null && ratio != null)
                        newAdditionsDeductions.Amount = Math.Round((additionsDeduction.Amount * ratio).Value, 2, MidpointRounding.AwayFromZero);

                    // One more than the highest order already in the list. DefaultIfEmpty(0) makes
                    // the first entry 1, so three entries get 1, 2 and 3.
                    newAdditionsDeductions.Order = new List<int?>
                    {
                        declaration.ValueBuildUp.OtherAdditionsAndDeductions?.Select(x => x.Order)
                            .DefaultIfEmpty(0).Max() + 1

                    }.Max() ?? 0;
                    declaration.ValueBuildUp.OtherAdditionsAndDeductions.Add(newAdditionsDeductions);
                }
            }
        }
        
        /// <summary>
        /// True as soon as any of the six charge amounts is present or any addition/deduction has
        /// an amount. Percentages, codes and currencies alone return false.
        /// </summary>
        private bool IsVbuRequired(IStockRecordDeclaration stockDeclaration)
        {
            if (stockDeclaration.AirTransportCosts != null)
                return true;

            if (stockDeclaration.FreightChargesAmount != null)
                return true;

            if (stockDeclaration.AllowableDiscountAmount != null)
                return true;

            if (stockDeclaration.InsuranceAmount != null)
                return true;

            if (stockDeclaration.OtherChargesAmount != null)
                return true;

            if (stockDeclaration.VatAdjustmentAmount != null)
                return true;

            if (DoAdditionsDeductionsExist(stockDeclaration))
                return true;

            return false;
        }

        /// <summary>
        /// A missing associated declaration or an empty list gives false, and entries with only a
        /// code or currency do not count.
        /// </summary>
        private static bool DoAdditionsDeductionsExist(IStockRecordDeclaration stockDeclaration)
        {
            var additionsDeductions = stockDeclaration.AssociatedStockDeclaration?.StockDeclarationAdditionsDeductions;
            if (additionsDeductions == null || !additionsDeductions.Any())
                return false;

            return additionsDeductions.Any(additionsDeduction => additionsDeduction.Amount != null);
        }
    }
}
